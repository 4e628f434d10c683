/*
 * Main menu buttons: each Goto method loads a scene by name through GotoScene, and ExitGame quits
 * the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuController : MonoBehaviour {

  Settings settings;

  // Use this for initialization
  void Start () {
    settings = GameObject.Find ("Settings").GetComponent<Settings> ();
	}

  public void GotoPlay () {
    GotoScene ("Play");
  }


  public void GotoOption () {
    GotoScene ("Options");
  }

  public void GotoHelp () {
    GotoScene ("Help");
  }

  public void GotoSolo () {
    GotoScene ("Solo");
  }

  public void ExitGame () {
    Application.Quit ();
  }

  /// <summary>
  /// The name must match a scene included in the build, or LoadScene fails.
  /// </summary>
  public void GotoScene (string toScene) {
    SceneManager.LoadScene (toScene);
  }

}
