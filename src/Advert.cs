/*
 * Offers a rewarded video that pays 50 currency through PlayController.AddMoney, and counts won
 * rounds in a counter persisted through Settings so that a plain ad is shown after enough wins.
 * Result messages are stored in msg and shown by polling MessageFactory.ShowMessage each frame
 * until it reports its animation done.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Advert : MonoBehaviour {

  private const float reward = 50f;
  private PlayController gameController;
  private string msg = string.Empty;
  private MessageFactory msgObject;

  private const int MAX_WIN_ADS = 10;
  /// <summary>
  /// Win counter, loaded from Settings at Start and written back on every change so it survives
  /// restarts.
  /// </summary>
  private int winning;

  private bool showMessage;

  private Settings setting;


  // Use this for initialization
  void Start () {
    gameController = GameObject.Find ("GameController").GetComponent<PlayController> ();
    msgObject = GameObject.Find ("MessageBox").GetComponent<MessageFactory> ();
    setting = GameObject.Find ("Settings").GetComponent<Settings> ();

    winning = setting.GetMaxWinAds ();

  }

  void Awake () {
    // Awake runs before any Start, so the ads service is initialized before ShowAd or WinAds can
    // be called.
    Advertisement.Initialize ("YOUR_GAME_ID");
  }

  void Update () {
    // ShowMessage returns false while its slide animation runs, so the flag stays set and the call
    // repeats each frame until it returns true.
    if (showMessage && msgObject.ShowMessage (msg)) {
      showMessage = false;
    }
  }

  public void ShowAd () {

    if (Advertisement.IsReady ("rewardedVideo")) {
      var options = new ShowOptions { resultCallback = HandleShowResult };
      Advertisement.Show ("rewardedVideo", options);
    } else {
      ShowMessage ("No reward video available.");
    }
  }

  private void HandleShowResult (ShowResult result) {
    switch (result) {
      case ShowResult.Finished:
      gameController.AddMoney (reward);
      ShowMessage ("You have rewared " + reward + gameController.S_CURRENCY);
      break;
      case ShowResult.Skipped:
      break;
      case ShowResult.Failed:
      break;
    }
  }

  private void ShowMessage (string message) {
    msg = message;
    showMessage = true;
  }

  public void WinAds () {

    if (Advertisement.IsReady ()) {
      Advertisement.Show ();
      winning = 0;
      setting.SetMaxWinAds (winning);
    }
  }

  public void WinningAdvertHandler () {

    // With MAX_WIN_ADS 10, the eleventh win after a reset reaches WinAds; if no ad is ready the
    // counter stays at 10 or more, so the next win tries again.
    if (winning >= MAX_WIN_ADS) {
      WinAds ();
    } else {
      winning += 1;
      setting.SetMaxWinAds (winning);
    }
  }


}
