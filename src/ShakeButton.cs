/*
 * Pressing this object calls Roll on the GameController's SoloController.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 *  Class ShakeButton 
 */
public class ShakeButton : MonoBehaviour
{
    
    private void OnMouseDown()
    {
        GameObject.Find("GameController").GetComponent<SoloController>().Roll();
    }
}
