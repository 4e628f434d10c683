/*
 * On click, this makes the button's value the controller's current chip value, slides the chip
 * selector to it and plays its click sound.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 *  Class ChipButton 
 */
public class ChipButton : MonoBehaviour
{
    public float chipValue = 1;


    public void OnClick()
    {
        GameObject.Find("GameController").GetComponent<PlayController>().chipValue = this.chipValue;
        GameObject.Find("ChipSelector").GetComponent<ChipSelector>().SelectChip(this.gameObject);
        this.GetComponent<AudioSource>().Play();
    }
}
