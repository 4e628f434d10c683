/*
 * A bet chip. At start it picks its sprite and size from the chip type in Settings, then it glides
 * toward any target given by RunTo and can destroy itself on arrival.
 */
using UnityEngine;

public class Chip : MonoBehaviour
{
    public float value;

    Vector2 targetPosition;
    bool move;
    bool destroy;

    Settings setting;

    void Start()
    {
        this.setting = GameObject.Find("Settings").GetComponent<Settings>();
        
        // The sprite path joins type and value; for example, type "money" with value 5 loads
        // "Chips/money-5".
        this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Chips/"+ this.setting.GetChipType() +"-" + value);

        if (this.setting.GetChipType() == "money")
        {
            this.transform.localScale = new Vector2(1, 1);
        }
        else
        {

            this.transform.localScale = new Vector2(0.4f, 0.4f);
        }
    }

    void Update()
    {
        if (move)
        {
            Vector2 position = this.transform.position;
            if (position != targetPosition)
            {
                // Moves at 50 units per second. MoveTowards lands exactly on the target, so the
                // else branch runs on the following frame.
                this.transform.position = Vector2.MoveTowards(this.transform.position, this.targetPosition, 50 * Time.deltaTime);
            }
            else {
                move = false;
                if (destroy)
                    GameObject.Destroy(this.gameObject);
            }
        }
    }

    public void RunTo(Vector2 targetPosition,bool destroy=false)
    {
        this.targetPosition = targetPosition;
        this.destroy=destroy;
        move = true;
    }
}
