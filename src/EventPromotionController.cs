/*
 * Picks this object's sprite once at Start from the device's local date: one sprite inside each of
 * two fixed date windows and the none sprite otherwise. Each bound is midnight, so the later
 * bound's own day after midnight falls outside its window.
 */
using System;
using UnityEngine;

public class EventPromotionController : MonoBehaviour {


  public Sprite chineseNewYear;
  public Sprite valentine;
  public Sprite none;


  // Use this for initialization
  void Start () {
    if (DateTime.Now >= new DateTime (2017, 1, 26) && DateTime.Now <= new DateTime (2017, 2, 10)) {
      GetComponent<SpriteRenderer> ().sprite = chineseNewYear;
    } else if (DateTime.Now >= new DateTime (2017, 2, 13) && DateTime.Now <= new DateTime (2017, 2, 15)) {
      GetComponent<SpriteRenderer> ().sprite = valentine;
    } else {
      GetComponent<SpriteRenderer> ().sprite = none;
    }
  }
}
