/*
 * Shows three dice results as sprites: at Start the values PlayController saved in PlayerPrefs,
 * and on RefreshResult the current DiceFactory roll, which also plays a particle and a sound and
 * saves the roll for the next launch. Sprites are picked with the same crown offset DiceFactory
 * uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiceResultFactory : MonoBehaviour {

  private GameObject[] diceResults;
  private DiceFactory diceFactory;
  private int[] lastResults;
  private ParticleSystem particle;
  private AudioSource sndResult;

  // Use this for initialization
  void Start () {
    diceFactory = GameObject.Find ("DiceFactory").GetComponent<DiceFactory> ();
    sndResult = GameObject.Find ("SoundResult").GetComponent<AudioSource> ();
    // diceResults must exist before RefreshLastResult indexes into it below.
    InitDices ();

    var gc = GameObject.Find ("GameController").GetComponent<PlayController> ();

    // Load last results
    lastResults = gc.LoadSavedResults ();

    // Refresh dice results
    RefreshLastResult ();

    particle = GameObject.Find ("ParticleResult").GetComponent<ParticleSystem> ();

  }

  void InitDices () {
    diceResults = new GameObject[] {
      GameObject.Find ("dice-result-0"),
      GameObject.Find ("dice-result-1"),
      GameObject.Find ("dice-result-2")
    };
  }

  public void RefreshResult () {

    int[] results = diceFactory.GetResults ();

    for (int i = 0; i < 3; i++) {
      diceResults[i].GetComponent<SpriteRenderer> ().sprite = diceFactory.diceSprites[results[i] + diceFactory.crown];
    }

    particle.Play ();

    sndResult.Play ();

    // Save Results
    var gc = GameObject.Find ("GameController").GetComponent<PlayController> ();
    // SaveResults reads DiceFactory again, so it stores the same three values just shown.
    gc.SaveResults ();

  }

  public void RefreshLastResult () {
    for (int i = 0; i < 3; i++) {
      // Results never saved load as 0, the PlayerPrefs.GetInt default, showing the first sprite of
      // the set.
      diceResults[i].GetComponent<SpriteRenderer> ().sprite = diceFactory.diceSprites[lastResults[i] + diceFactory.crown];
    }
  }

}
