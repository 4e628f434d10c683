using UnityEngine;
using UnityEngine.SceneManagement;

public class HomeMenu : MonoBehaviour {

  private Vector3 floatPosition;

  // Use this for initialization
  void Start () {

  }

  // Update is called once per frame
  void Update () {

  }

  /// <summary>
  /// The sound is started on this object as the scene load is queued. Whether it is heard depends
  /// on the object surviving the load.
  /// </summary>
  public void GoHome () {
    SceneManager.LoadScene ("MainMenu");
    GetComponent<AudioSource> ().Play ();
  }

}
