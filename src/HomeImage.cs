/*
 * At start, shows the home image of the game-type button whose name matches the stored dice type.
 */
using UnityEngine;

public class HomeImage : MonoBehaviour {
	void Start () {
        this.GetComponent<SpriteRenderer>().sprite = GameObject.Find(GameObject.Find("Settings").GetComponent<Settings>().diceType).GetComponent<GameTypeButton>().homeImage;
    }
}
