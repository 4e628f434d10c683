using UnityEngine;

public class CameraController : MonoBehaviour {

  // Use this for initialization
  void Start () {
	}

  // Update is called once per frame
  void Update () {
    // Reapplied every frame, so any other change to this object's scale is overwritten.
    transform.localScale = new Vector2 (1280, 800);

  }
}
