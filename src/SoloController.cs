/*
 * Lets one player open and close a bowl over the dice by swiping, and roll the dice by shaking or
 * pressing R while it is closed. Each frame it moves BowlDown toward the open or closed position,
 * reads a swipe direction, and rolls through DiceFactory when the shake detector fires.
 * isBowlClosed becomes true only once the bowl sits at its closed position.
 */
using UnityEngine;

public class SoloController : MonoBehaviour {

  private Vector2 closePosition;
  private Vector2 openPosition;
  private bool isBowlOpen;
  private bool isMoving;
  private bool isBowlClosed;
  private GameObject BowlDown;
  private Swipper swipper;
  private DiceFactory diceFactory;

  private ShakeDetector shaker;

  private AudioSource sndBowl;
  private AudioSource sndRollingUp;
  private AudioSource sndRolling;

  // Use this for initialization
  void Start () {
    diceFactory = GameObject.Find ("DiceFactory").GetComponent<DiceFactory> ();
    swipper = GameObject.Find ("Swipper").GetComponent<Swipper> ();
    shaker = GameObject.Find ("ShakeDetector").GetComponent<ShakeDetector> ();
    closePosition = GameObject.Find ("BowlUp").transform.position;

    BowlDown = GameObject.Find ("BowlDown");

    openPosition = BowlDown.transform.position;
    // Starts open, so rolling is blocked until a swipe closes the bowl.
    isBowlOpen = true;
    isMoving = false;

    sndBowl = GameObject.Find ("sndOpenBowl").GetComponent<AudioSource> ();
    sndRolling = GameObject.Find ("sndRolling").GetComponent<AudioSource> ();
    sndRollingUp = GameObject.Find ("sndRollingUp").GetComponent<AudioSource> ();

  }

  // Update is called once per frame
  void Update () {
    bowlMoveAnimation ();

    int swipeDirection = swipper.SwipeEventHandler ();

    // Any positive direction starts a move: 1 closes the bowl, any other positive value opens it.
    if (swipeDirection > 0) {
      if (swipeDirection == 1) {
        isBowlOpen = false;
      } else {
        isBowlOpen = true;
      }
      isMoving = true;

      // This second call in a swipe frame moves the bowl another step at once.
      bowlMoveAnimation ();
    }

    // The shake check is true on every frame the acceleration stays high, so one shake can roll
    // several times.
    if (isBowlClosed && shaker.ShakeEventHandler ()) {
      diceFactory.RollDices ();
      sndRolling.Play ();
      sndRollingUp.Play ();
    }

    if (Input.GetKeyDown (KeyCode.R)) {
      Roll ();
    }
  }

  public void Roll () {
    if (isBowlClosed) {
      diceFactory.RollDices ();
      sndRolling.Play ();
    }
  }

  void bowlMoveAnimation () {

    if (isMoving) {

      Vector2 nowPostion = BowlDown.transform.position;

      if (isBowlOpen) {
        if (nowPostion != openPosition) {
          // At 50 units per second the bowl covers 5 units in a tenth of a second.
          BowlDown.transform.position = Vector2.MoveTowards (nowPostion, openPosition, 50.0f * Time.deltaTime);
          // Any movement clears isBowlClosed, so rolling stops as soon as the bowl starts to open.
          isBowlClosed = false;

          if (!sndBowl.isPlaying) {
            sndBowl.Play ();
          }
        }

      } else {
        if (nowPostion != closePosition) {

          BowlDown.transform.position = Vector2.MoveTowards (nowPostion, closePosition, 50.0f * Time.deltaTime);
          isBowlClosed = false;
          if (!sndBowl.isPlaying) {
            sndBowl.Play ();
          }
        } else {
          // MoveTowards lands exactly on closePosition, so this runs on the frame after the last
          // step.
          isBowlClosed = true;
        }

      }
    }
  }

}
