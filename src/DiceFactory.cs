/*
 * Rolls three dice with values 0 to 5 and shows each on the DiceOne, DiceTwo and DiceThree
 * sprites, turning each die and the whole group to random angles. Other scripts read the roll
 * through GetResults.
 */
using UnityEngine;
using System;

using UnityEngine.UI;

public class DiceFactory : MonoBehaviour {

  public Sprite[] diceSprites;
  private int[] results;
  private GameObject[] dices;
  private GameObject diceGroup;
  /// <summary>
  /// Offset added to a die value to pick its sprite; Start sets it to 6 for any dice type other
  /// than klaklouk, so values 0–5 then map to sprites 6–11 and diceSprites needs twelve entries.
  /// </summary>
  public int crown;

  public int[] GetResults () {
    return results;
  }

  void Start () {
    diceGroup = GameObject.Find ("Dices");

    Settings setting = GameObject.Find ("Settings").GetComponent<Settings> ();
    if (setting.diceType != "klaklouk") {
      crown = 6;
    }

    dices = new GameObject[] {
      GameObject.Find ("DiceOne"),
      GameObject.Find ("DiceTwo"),
      GameObject.Find ("DiceThree")
    };

    RollDices ();
  }

  void UpdateDices () {
    for (int i = 0; i < 3; i++) {
      dices[i].GetComponent<SpriteRenderer> ().sprite = diceSprites[results[i] + crown];
      dices[i].transform.rotation = Quaternion.AngleAxis (UnityEngine.Random.Range (0, 359), Vector3.back);
    }

    diceGroup.transform.rotation = Quaternion.AngleAxis (UnityEngine.Random.Range (0, 359), Vector3.back);
  }

  int Roll () {
    // The integer Range excludes its upper bound, so this yields 0 through 5.
    return UnityEngine.Random.Range (0, 6);
  }

  public void RollDices () {
    results = new int[] { Roll (), Roll (), Roll () };
    UpdateDices ();
  }

  public void ToggleDices (bool enable = true) {

  }

  void Update () {

  }
}
