/*
 * Moves the selection marker vertically to the chosen chip at 10 units per second while keeping
 * its own x. The object named "Chip1" is selected at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChipSelector : MonoBehaviour
{
    Vector2 destin;

    void Start()
    {
        this.SelectChip(GameObject.Find("Chip1"));
    }

    void Update()
    {
        if ((Vector2)this.transform.position != this.destin)
        {
            this.transform.position = Vector2.MoveTowards(this.transform.position, this.destin, 10 * Time.deltaTime);
        }
    }

    public void SelectChip(GameObject chip)
    {
        this.destin.y = chip.transform.position.y;
        this.destin.x = this.transform.position.x;
    }

}
