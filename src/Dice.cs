using UnityEngine;
using System;

/// <summary>
/// Loads six face sprites in the same order as the square indices 0 to 5.
/// </summary>
public class Dice : MonoBehaviour {

  private Sprite[] dices;
  public string sprite = "Sprites/dice-klouk";
  SpriteRenderer spriteRender;

  // Use this for initialization
  void Start () {
    spriteRender = GetComponent<SpriteRenderer> ();
    dices = new Sprite[6];

    string[] dice = {"dice-fish", "dice-klouk", "dice-tiger", "dice-shrimp", "dice-crab", "dice-chicken"};

    for (int i = 0; i < 6; i++) {
      dices[i] = Resources.Load<Sprite> ("Sprites/" + dice[i]);
      // This runs six times with the same value, and the sprite is overwritten again later in
      // Start.
      spriteRender.sprite = Resources.Load<Sprite> ("chip");
    }

    // The random face set below replaces this sprite, so that face is the one shown after Start.
    gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load ("dice-fish", typeof (Sprite)) as Sprite;

    Debug.Log (UnityEngine.Random.Range (0, 6));
    setSprite (UnityEngine.Random.Range (0, 6));
  }

  /// <summary>
  /// The index must be in the range 0 to 5.
  /// </summary>
  public void setSprite (int index) {

    spriteRender.sprite = dices[index];
    spriteRender.sortingOrder = 5;
  }

  // Update is called once per frame
  void Update () {

  }
}
