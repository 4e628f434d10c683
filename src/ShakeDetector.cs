/*
 * Reports a shake when the device's y acceleration exceeds 1.0 g at the moment ShakeEventHandler
 * is called, returning true on every call while it stays above.
 */
using UnityEngine;

public class ShakeDetector : MonoBehaviour {

  private Vector3 currentAccelerometer;
  private float peak;

  public void Start () {
    currentAccelerometer = Input.acceleration;
    peak = 1.0f;
  }

  public bool ShakeEventHandler () {
    currentAccelerometer = Input.acceleration;

    if (currentAccelerometer.y > peak) {
      return true;
    }

    return false;
  }

}
