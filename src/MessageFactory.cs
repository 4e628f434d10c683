/*
 * Slides this object to the centre, holds it there for showTime, slides it to the RightDecoy
 * position, then snaps it back to LeftDecoy, setting the Message text on each call. Each call
 * advances the animation by one step, so the caller must call ShowMessage every frame until it
 * returns true.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageFactory : MonoBehaviour {

  private Vector2 destinLeft;
  private Vector2 destinRight;
  private Vector2 destinCenter;

  private int animState;
  private int animSequence;
  private float speedIn = 200.0f;

  private float nextMoveTime;
  private float showTime = 0.5f;
  private Text msgBox;

  // Use this for initialization
  void Start () {
    destinLeft = GameObject.Find ("LeftDecoy").transform.position;
    destinRight = GameObject.Find ("RightDecoy").transform.position;
    destinCenter = new Vector2 (0, 0);
    msgBox = GameObject.Find ("Message").GetComponent<Text> ();

  }

  // Update is called once per frame
  void Update () {
    if (animState == 1) {
      ShowMessage ("PLACE YOUR BET!");
    }
  }

  public bool ShowMessage (string message) {
    msgBox.text = message;

    switch (animSequence) {
      case 0:
      if (RunTo (destinCenter)) {
        animSequence++;
      }

      // Reset on every frame of the inward move, so the half-second hold counts from the frame the
      // centre is reached.
      nextMoveTime = Time.time + showTime;

      return false;

      case 1:

      if (Time.time > nextMoveTime) {
        animSequence++;
      }

      return false;

      case 2:
      if (RunTo (destinRight)) {
        animSequence++;
      }

      return false;

      default:
      animState = 0;
      animSequence = 0;
      transform.position = destinLeft;
      // Resetting animSequence makes the next ShowMessage start a fresh slide in.
      return true;

    }

  }

  bool RunTo (Vector2 destin) {
    if ((Vector2)transform.position != destin) {
      // At 200 units per second and 60 frames per second each step is about 3.3 units; MoveTowards
      // never overshoots, so the exact equality test above succeeds on the call after the last
      // step.
      transform.position = Vector2.MoveTowards (transform.position, destin, speedIn * Time.deltaTime);
      return false;
    } else {
      return true;
    }
  }
}
