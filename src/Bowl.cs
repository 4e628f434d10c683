/*
 * Drives the dice bowl through frame-by-frame animations chosen by animState. Each Update calls
 * AnimationManager, which runs one step of the active routine, and a routine advances animSequence
 * only once its current step reports done. Animate starts a routine, and reaching a routine's
 * default case returns both counters to idle. While shaking, the bowl rolls dice through
 * DiceFactory. At the end of the open and close routines it calls back into PlayController, and
 * clicking the idle bowl also advances the game state.
 */
using UnityEngine;

public class Bowl : MonoBehaviour
{
    // Objects.
    GameObject bowl;
    GameObject bowlUP;

    // Data holders.
    PlayController gameController;
    DiceFactory diceFactory;
    MessageFactory msgObject;
    
    // Animatoin vars.
    float bowlScale = 1;
    float bowlMaxScale = 1.2f;
    float scaleUpSpeed = 0.05f;
    float scaleDownSpeed = 0.025f;
    float speedRunning = 20;
    /// <summary>
    /// Animate does not reset this counter; each routine relies on the previous one having reached
    /// its default case, where ResetAllSequences zeroes it.
    /// </summary>
    int animSequence; // Sequence for each animation.
    /// <summary>
    /// State 4 has no routine and calls ShowMessage on every frame while it lasts; any other
    /// unlisted value counts as idle.
    /// </summary>
    public int animState; //0=idle 1=run and shake 2=run and open 3=close and back

    // Movement vars.
    Vector2 destinCenter;
    /// <summary>
    /// The destinations are copied from the decoy objects once in Start, so later moves of those
    /// objects are not followed.
    /// </summary>
    Vector2 destinOpenBowl;
    Vector2 destinRestBowl;
    Vector2 destinRestDice;

    // Alarm.
    float nextMoveTime;

    // Sounds.
    AudioSource sndBowlClose;
    AudioSource sndBowlMove;
    AudioSource sndDiceShakeUp;
    AudioSource sndDiceShakeDown;

    void Start()
    {
        // Get the objects.
        this.gameController = GameObject.Find("GameController").GetComponent<PlayController>();
        this.sndBowlClose = GameObject.Find("SoundBowlClose").GetComponent<AudioSource>();
        this.sndBowlMove = GameObject.Find("SoundBowlMove").GetComponent<AudioSource>();
        this.sndDiceShakeUp = GameObject.Find("SoundDiceShakeUp").GetComponent<AudioSource>();
        this.sndDiceShakeDown = GameObject.Find("SoundDiceShakeDown").GetComponent<AudioSource>();

        this.bowl = this.gameObject;
        this.bowlUP = GameObject.Find("bowl-pgna");
        this.diceFactory = GameObject.Find("DiceFactory").GetComponent<DiceFactory>();
        
        // Set destinations.
        this.destinCenter = new Vector2(0, 0);
        this.destinOpenBowl = GameObject.Find("BowlOpenDecoy").transform.position;
        this.destinRestBowl = GameObject.Find("BowlRestDecoy").transform.position;
        this.destinRestDice = GameObject.Find("DiceDecoy").transform.position;

        msgObject = GameObject.Find("MessageBox").GetComponent<MessageFactory>();
    }

    void Update()
    {
        this.AnimationManager();
    }

    /// <summary>
    /// Returns true only when no routine runs (state 0 or any unlisted value), so callers can poll
    /// it to learn whether the bowl is idle.
    /// </summary>
    public bool AnimationManager()
    {
        switch (this.animState)
        {
            case 1:
                this.AnimRunAndShake();
                break;
            case 2:
                this.AnimRunAndOpen();
                break;
            case 3:
                this.AnimCloseAndBack();
                break;
            case 4:
                this.msgObject.ShowMessage("PLACE YOUR BET!");
                break;
            default:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Only the state is set; the step counter is kept, so a routine started mid-way through
    /// another resumes at that step number.
    /// </summary>
    public void Animate(int animIndex)
    {
        this.animState = animIndex;
    }

    /// <summary>
    /// Steps: move to the center, grow and shrink twice while rolling the dice during the growing
    /// phases, wait 0.2 s, return to rest, then show the bet message until ShowMessage reports
    /// done.
    /// </summary>
    public void AnimRunAndShake()
    {
        switch (this.animSequence)
        {
            case 0: // RUN
                this.PlaySound(this.sndBowlMove);
                if (this.RunTo(this.destinCenter))
                {
                    this.animSequence++;
                }
                break;
            case 1: // SHAKE UP
                this.PlaySound(this.sndDiceShakeUp);
                if (this.ShakeUP())
                {
                    this.animSequence++;
                }
                // RollDices is called on every frame of the growing phase, not once, so the dice
                // keep changing while the bowl grows.
                this.diceFactory.RollDices();
                break;
            case 2: // SHAKEDOWN
                this.PlaySound(this.sndDiceShakeDown);
                if (this.ShakeDown())
                {
                    this.animSequence++;
                }
                break;
            case 3: // SHAKE UP
                this.PlaySound(this.sndDiceShakeDown);
                if (this.ShakeUP())
                {
                    this.animSequence++;
                }

                this.diceFactory.RollDices();
                break;

            case 4: // SHAKEDOWN
                this.PlaySound(this.sndDiceShakeDown);
                if (this.ShakeDown())
                {
                    this.animSequence++;
                }
                // The alarm is rearmed on every frame of this step, so the 0.2 s delay of step 5
                // counts from the frame the bowl is back at full size.
                this.SetAlarmIn(0.2f);
                break;
            case 5: // SLIGHTLY DELAY
                if (this.Alarm())
                {
                    this.animSequence++;
                }
                break;
            case 6: // COVER
                this.PlaySound(this.sndBowlMove);
                if (this.RunTo(this.destinRestBowl))
                {
                    this.animSequence++;
                }
                break;
            case 7: // SHOW MESSAGE
                // This step repeats each frame until ShowMessage returns true; the next frame then
                // reaches the default case and the bowl goes idle.
                if (this.msgObject.ShowMessage("PLACE YOUR BET!!!"))
                {
                    this.animSequence++;
                }
                break;
            default:
                this.ResetAllSequences();
                break;
        }
    }

    /// <summary>
    /// Moves to the center, places bowlUP at the center with ShowDice(true), then slides to the
    /// open position and advances the game state on arrival.
    /// </summary>
    public void AnimRunAndOpen()
    {
        switch (this.animSequence)
        {
            case 0: // RUN
                if (this.RunTo(this.destinCenter))
                {
                    this.animSequence++;
                }
                break;
            case 1: // SHOW DICE
                this.ShowDice(true);
                this.animSequence++;
                break;
            case 2: // OPEN
                this.PlaySound(this.sndBowlClose);
                if (this.RunTo(this.destinOpenBowl))
                {
                    this.animSequence++;
                    // This runs once, on the arrival frame, because animSequence moves past step 2
                    // in the same frame.
                    this.gameController.DoNextGameState();
                }
                break;
            default:
                this.ResetAllSequences();
                break;
        }
    }

    /// <summary>
    /// Moves back over the center, sends bowlUP to the dice rest point, then returns to rest and
    /// passes 0.5 to the controller's SetAlarm.
    /// </summary>
    public void AnimCloseAndBack()
    {
        switch (this.animSequence)
        {
            case 0: // RUN
                this.PlaySound(this.sndBowlClose);
                if (this.RunTo(this.destinCenter))
                {
                    this.animSequence++;
                }
                break;
            case 1: // HIDE DICE
                this.ShowDice(false);
                this.animSequence++;
                break;
            case 2: // COVER
                if (this.RunTo(this.destinRestBowl))
                {
                    this.animSequence++;
                    this.gameController.SetAlarm(0.5f);
                }
                break;
            default:
                this.ResetAllSequences();
                break;
        }
    }

    void ResetAllSequences()
    {
        this.animSequence = 0;  
        this.animState = 0;
    }

    /// <summary>
    /// Example: SetAlarmIn(0.2f) called at 10.0 s makes Alarm true from the first frame after 10.2
    /// s.
    /// </summary>
    void SetAlarmIn(float alarmTime)
    {
        this.nextMoveTime = Time.time + alarmTime;
    }

    bool Alarm()
    {
        return Time.time > this.nextMoveTime;
    }


    /*
     *  Move The Bowl , Change Size and Movement.
     */
    public void ShowDice(bool isShow = true)
    {
        if (isShow)
        {
            // The two-argument Vector3 constructor sets z to 0.
            this.bowlUP.transform.position = new Vector3(this.destinCenter.x,this.destinCenter.y);
        } else {
            this.bowlUP.transform.position = new Vector3(this.destinRestDice.x, this.destinRestDice.y);
        }
    }

    /// <summary>
    /// Moves at most 20 units per second (about 0.33 per frame at 60 fps). It returns true only on
    /// a frame where the bowl already sits on the target, so arrival is reported one frame after
    /// the last move.
    /// </summary>
    public bool RunTo(Vector2 destination)
    {
        // Converting to Vector2 drops z, so depth is ignored when comparing with the 2D
        // destination.
        Vector2 position = this.bowl.transform.position;
        if (position != destination)
        {
            this.bowl.transform.position = Vector2.MoveTowards(
                this.bowl.transform.position, destination,
                this.speedRunning * Time.deltaTime);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Adds 0.05 per frame while the scale is below 1.2, so starting from 1 it takes about four
    /// frames. Float rounding can leave the last value slightly above 1.2.
    /// </summary>
    public bool ShakeUP()
    {
        if (this.bowlScale < this.bowlMaxScale)
        {
            this.bowlScale += this.scaleUpSpeed;
            this.Scale(this.bowlScale);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Shrinks at half the growing speed, 0.025 per frame, so from 1.2 it takes about eight frames.
    /// On the finishing frame the transform is set to exactly 1, but bowlScale itself keeps its
    /// last value.
    /// </summary>
    public bool ShakeDown()
    {
        if (this.bowlScale > 1)
        {
            this.bowlScale -= this.scaleDownSpeed;
            this.Scale(this.bowlScale);
            return false;
        } else {
            this.Scale(1);
        }
        return true;
    }


    public void Scale(float scale)
    {
        this.bowl.transform.localScale= new Vector2(scale, scale);
    }

    // Mouse events.
    public void OnMouseDown()
    {
        // Clicks only count while the bowl is idle, so taps during an animation cannot skip game
        // states.
        if (this.animState == 0)
        {
            this.gameController.DoNextGameState();
        }
    }

    /*
     *  Generic Func 
     */
    public void PlaySound(AudioSource sound)
    {
        // Calls come every frame during a step, and skipping a clip that is already playing keeps
        // it from restarting each frame.
        if (!sound.isPlaying)
        {
            sound.Play();
        }
    }

}
