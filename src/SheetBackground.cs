/*
 * Sets this object's sprite to the Resources asset at Sheets/ plus the bet sheet name from
 * Settings, on Start and whenever Reload is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SheetBackground : MonoBehaviour {

  private Settings setting;

  // Use this for initialization
  void Start () {
    setting = GameObject.Find ("Settings").GetComponent<Settings> ();
    Reload ();
  }

  public void Reload () {
    GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Sheets/" + setting.GetBetsheet ());
  }

}
