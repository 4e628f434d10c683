/*
 * At start, shows the logo of the game-type button named by the stored dice type.
 */
using UnityEngine;

public class Logo : MonoBehaviour {

    void Start()
    {
        this.GetComponent<SpriteRenderer>().sprite = GameObject.Find(GameObject.Find("Settings").GetComponent<Settings>().diceType).GetComponent<GameTypeButton>().logo;
    }
}
