/*
 * At start, places the selection particle on the game-type object named by the stored dice type.
 */
using UnityEngine;

public class SelectedParticle : MonoBehaviour {

    void Start()
    {
        GameObject.Find("SelectedParticle").transform.position = GameObject.Find(
            GameObject.Find("Settings").GetComponent<Settings>().diceType).transform.position;
    }
}
