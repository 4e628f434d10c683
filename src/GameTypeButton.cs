/*
 * Clicking a game type moves the highlight particle onto it, swaps the home image and title to its
 * sprites, and records its object name as the dice type.
 */
using UnityEngine;

public class GameTypeButton : MonoBehaviour {
    public Sprite homeImage;
    public Sprite logo;

    private void OnMouseDown()
    {
        GameObject.Find("SelectedParticle").transform.position = this.transform.position;
        GameObject.Find("HomeImage").GetComponent<SpriteRenderer>().sprite = this.homeImage;
        GameObject.Find("GameTitle").GetComponent<SpriteRenderer>().sprite = this.logo;

        // HomeImage, Logo and SelectedParticle find this button again by this name.
        GameObject.Find("Settings").GetComponent<Settings>().diceType = this.gameObject.name;
    }
}
