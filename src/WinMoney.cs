/*
 * Shows a won amount as floating text. Win sets the text and position and starts in the hold
 * state, so the text stays still for one second. It then slides right to x = 100 at 50 units per
 * second and destroys itself. State 1 slides to the origin first, but Win never enters it.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinMoney : MonoBehaviour {
    const float SPEED_FADE_IN = 50.0f;
    const float TIME_FROZEN = 1.0f;
    const float SPEED_FADE_OUT = 50.0f;
    float nextFire;
    /// <summary>
    /// 0 is idle, 1 slides in, 2 holds, 3 slides out; Update ignores all other values.
    /// </summary>
    int state;

    Vector2 originPosition;
    Vector2 leavePosition;

    // Use this for initialization
    void Start () {
        originPosition=new Vector2(0,0);
    }
    
	
	// Update is called once per frame
	void Update ()
    {
        switch (this.state)
        {
            case 1:
                if (this.AnimFadeIn())
                {
                    this.state++;
                    // The hold timer starts on the frame the slide-in ends.
                    nextFire = Time.time + TIME_FROZEN;
                }
                break;
            case 2:
                if (Time.time > nextFire)
                {
                    this.state++;
                }
                break;
            case 3:
                // From x = 0, reaching x = 100 at 50 units per second takes about two seconds.
                if (this.AnimFadeOut())
                    GameObject.Destroy(this.gameObject);
                break;
        }
    }

    bool AnimFadeIn()
    {
        Vector2 position = this.transform.position;
        if (position != originPosition)
        {
            this.transform.position = Vector2.MoveTowards(this.transform.position, this.originPosition, SPEED_FADE_IN * Time.deltaTime);
            return false;
        } else {
            return true;
        }
    }

    bool AnimFadeOut()
    {
        Vector2 position = this.transform.position;
        if (position != leavePosition)
        {
            this.transform.position = Vector2.MoveTowards(this.transform.position, this.leavePosition, SPEED_FADE_OUT * Time.deltaTime);
            return false;
        }
        else
        {
            return true;
        }
    }

    public void Win(string win,Vector2 pos)
    {
        this.GetComponent<Text>().text = win;
        this.state = 2;
        // Win sets the timer itself because it starts at state 2 and skips the slide-in.
        this.nextFire = Time.time + TIME_FROZEN;
        this.transform.position = pos;
        // Only x changes on the way out; for example, pos (3, 2) leaves toward (100, 2).
        this.leavePosition = new Vector2(100, pos.y);
    }
}
