/*
 * Slides the ready button between its start position and the bowl's rest point at 20 units per
 * second. It stays at home only while the game state is 0 and the bowl is idle, and moves away at
 * all other times.
 */
using UnityEngine;

public class ReadyButton: MonoBehaviour
{
    PlayController gameController;
    Bowl bowl;

    Vector2 AiPosition;
    Vector2 OriginPosition;

    // Use this for initialization
    void Start()
    {
        this.gameController = GameObject.Find("GameController").GetComponent<PlayController>();
        this.bowl = GameObject.Find("bowl-pkab").GetComponent<Bowl>();

        this.AiPosition = GameObject.Find("BowlRestDecoy").transform.position;
        // Captured once, so the home spot is wherever the button sits when the scene starts.
        this.OriginPosition = this.transform.position;
    }

    // Update is called once per frame
    void Update()
    {

        Vector2 position = this.transform.position;
        
        if (this.gameController.gameState == 0 && this.bowl.animState == 0)
        {
            if (position != this.OriginPosition) {
                this.transform.position = Vector2.MoveTowards(position, OriginPosition, 20 * Time.deltaTime);
            }
        } else {
            if (position != this.AiPosition)
            {
                this.transform.position = Vector2.MoveTowards(position, this.AiPosition, 20 * Time.deltaTime);
            }
        }
    }
}
