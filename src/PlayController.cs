/*
 * Runs a betting round on six animal sheets: PlaceBet moves money into animalBet, the dice roll is
 * revealed, WinLose pays matching sheets, and GrabWinningMoney collects and saves the balance.
 * DoNextGameState steps a six-state cycle; states 2, 4 and 5 arm a timer that Alarm, polled from
 * Update, uses to advance on its own, while states 0, 1 and 3 wait for an outside call. The
 * balance lives in money and is persisted through Settings, whose money key matches KEY_MONEY.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayController : MonoBehaviour {

  /// <summary>
  /// Same key string as Settings.KEY_MONEY, so LoadData reads the value that Settings.SetMoney
  /// writes.
  /// </summary>
  private const string KEY_MONEY = "money";
  private const string KEY_FIRST = "firstload";

  /// <summary>
  /// Prefix for three keys, result_0 to result_2, one per die.
  /// </summary>
  private const string KEY_LASTRESULT = "result_";

  private const float INIT_MONEY = 100f;
  private const int DEFAULT_LAST_RESULT = 1;

  private GameObject[] ChipButtons;

  private DiceFactory diceFactory;
  private DiceResultFactory diceResultFactory;

  private Settings setting;
  private bonus bonusMoney;

  /// <summary>
  /// Stake on each sheet, indexed 0 to 5 in the same order as sheets and as dice values.
  /// </summary>
  public float[] animalBet;
  private Text[] tMoney;
  private GameObject[] sheets;
  public int totalChips;
  private GameObject chip;
  private Text myMoney;
  private Bowl bowl;
  public int gameState;
  /// <summary>
  /// Zero means no timer is armed; Alarm checks this before firing.
  /// </summary>
  private float nextAlarmTime;
  private float totalWin;
  /// <summary>
  /// Number of reward chips Reward spawns on the next frame; AddMoney sets it to 10.
  /// </summary>
  private float tmpRewardMoney;
  private GameObject rewardChip;
  private Vector2 AiPosition;
  private Vector2 PlayerPosition;
  private ParticleSystem winParticle;
  private AudioSource winSound;

  private Advert advert;


  private float money = INIT_MONEY;
  public int maxTotalChips = 100;
  public float chipValue = 1.0f;
  public string S_CURRENCY = "$";
  public string S_CURRENCY_ONLY = "$";

  /// <summary>
  /// Digit sequence that dcp compares its accumulated input against.
  /// </summary>
  string chiper = "034034104203452103414304101433154";
  string dechiper = string.Empty;

  void Start () {
    setting = GameObject.Find ("Settings").GetComponent<Settings> ();
    // Currency and money are loaded first so Update can draw the balance from the first frame.
    LoadSettings ();
    LoadData ();

    advert = find ("btnAdvertising").GetComponent<Advert> ();
    winParticle = find ("ParticleWin").GetComponent<ParticleSystem> ();
    winSound = find ("SoundWin").GetComponent<AudioSource> ();
    bonusMoney = find ("bonus-money").GetComponent<bonus> ();
    rewardChip = GameObject.Find ("chip-1");

    AiPosition = GameObject.Find ("AiDecoy").transform.position;
    PlayerPosition = GameObject.Find ("PlayerDecoy").transform.position;

    myMoney = GameObject.Find ("myMoney").GetComponent<Text> ();
    bowl = GameObject.Find ("bowl-pkab").GetComponent<Bowl> ();
    diceResultFactory = GameObject.Find ("DiceResults").GetComponent<DiceResultFactory> ();

    sheets = new GameObject[] {
      find ("sheet-fish"), find ("sheet-klouk"), find ("sheet-tiger"),
      find ("sheet-shrimp"), find ("sheet-kdam"), find ("sheet-chicken") };

    ChipButtonSetup ();

    animalBet = new float[6];
    tMoney = new Text[6];

    for (int i = 0; i < 6; i++) {
      var name = "tMoney" + i.ToString ();
      tMoney[i] = GameObject.Find (name).GetComponent<Text> ();
    }

    diceFactory = find ("DiceFactory").GetComponent<DiceFactory> ();

    bowl.Animate (1);

    // Stays after the lookups above because AddMoney plays winParticle and winSound.
    MoneyChecker ();
  }

  // Update is called once per frame
  void Update () {
    if (money > 0) {
      // With currency "000₫" a balance of 5 reads "5000₫"; at zero or below the digit-free suffix
      // is used, giving "0₫" rather than "0000₫".
      myMoney.text = money.ToString () + S_CURRENCY;
    } else {
      myMoney.text = "0" + S_CURRENCY_ONLY;
    }
    Reward ();
    Alarm ();
  }

  void LoadSettings () {

    S_CURRENCY = setting.GetCurrency ();
    // Strips digits, so "00៛" becomes "៛" for the zero-balance display.
    S_CURRENCY_ONLY = Regex.Replace (S_CURRENCY, "[0-9]", string.Empty);

  }

  void ChipButtonSetup () {
    ChipButtons = new GameObject[] {
      GameObject.Find ("Chip1"),
      GameObject.Find ("Chip10"),
      GameObject.Find ("Chip100"),
      GameObject.Find ("Chip1000")
    };
  }

  public GameObject GetCurrentChipType () {
    // chipValue 1.0f formats as "1", so this finds "chip-1"; a value of 10 finds "chip-10".
    return GameObject.Find ("chip-" + chipValue);
  }

  public void ChipButtonUpdates () {
    for (int i = 0; i < 4; i++) {
      ChipButtons[i].transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
    }
  }

  public void PlaceBet (int sheet) {

    // Adds one chip's value to the sheet and takes the same amount from the balance; the label
    // shows the running stake.
    animalBet[sheet] += chipValue;
    money -= chipValue;
    tMoney[sheet].text = animalBet[sheet].ToString () + S_CURRENCY;
  }

  public void ClearAll () {
    foreach (GameObject gos in sheets) {
      gos.GetComponent<Sheet> ().Clear ();
    }

    foreach (Text tm in tMoney) {
      tm.text = string.Empty;
    }

    for (int i = 0; i < 6; i++) {
      animalBet[i] = 0.0f;
    }

    totalChips = 0;

  }

  /// <summary>
  /// True once totalChips reaches maxTotalChips, 100 by default; ClearAll and GrabWinningMoney
  /// reset the count to zero.
  /// </summary>
  public bool TotalChipLimit () {
    return totalChips >= maxTotalChips;
  }

  public float getMyMoney () {
    return money;
  }

  public void addMyMoney (float extraMoney) {
    money += extraMoney;
  }

  public GameObject find (string name) {
    return GameObject.Find (name);
  }

  void GUISetup () {

  }

  void AnimShake () {

  }

  // Game Behaviour
  public void DoNextGameState () {

    // Wraps after 5, so states run 0, 1, 2, 3, 4, 5, 0.
    gameState = gameState >= 5 ? 0 : gameState + 1;

    switch (gameState) {
      case 0:
      if (money <= 0) {
        SceneManager.LoadScene ("NoCredit");
      }
      bowl.Animate (1);
      // A new round also clears any partial dcp input and picks the bonus sheet again.
      resetdcp ();
      bonusMoney.Regenerate (sheets);
      break;
      case 1:
      bowl.Animate (2);
      break;
      case 2:
      diceResultFactory.RefreshResult ();
      // Reveals the roll, then advances to state 3 after one second.
      SetAlarm (1.0f);
      break;
      case 3:
      bowl.Animate (3);
      break;
      case 4:
      WinLose ();
      // Pays out, then moves to collection one second later.
      SetAlarm (1.0f);
      break;
      case 5:
      GrabWinningMoney ();
      // After collecting, returns to state 0 half a second later to start the next round.
      SetAlarm (0.5f);
      break;
    }

  }

  public void WinLose () {
    var results = diceFactory.GetResults ();

    // For each staked sheet, counts the dice whose value equals the sheet index.
    for (int i = 0; i < 6; i++) {
      var localwin = false;
      if (animalBet[i] > 0.0f) {
        int matches = 0;
        for (int j = 0; j < 3; j++) {
          if (results[j] == i) {
            sheets[i].GetComponent<Sheet> ().Win ();
            // On the bonus sheet Sheet.Win runs twice for each matching die.
            if (i == bonusMoney.bonusSheet) {
              sheets[i].GetComponent<Sheet> ().Win ();
            }
            localwin = true;
            matches++;
          }
        }
        if (matches > 0) {

          float multi = 1.0f;

          if (i == bonusMoney.bonusSheet) {
            multi = 2.0f;
          }

          // Stake back plus one stake per match, doubled on the bonus sheet. Example: 10 staked,
          // two matching dice, not bonus: 2*10*1 + 10 = 30; on the bonus sheet: 2*10*2 + 10 = 50.
          float payout = (matches * animalBet[i]) * multi + (animalBet[i]);
          // Sums payouts across sheets for the summary popup; GrabWinningMoney clears it.
          totalWin += payout;

          // instantiate the winning money
          var newWM = Instantiate (GameObject.Find ("SampleWinningMoney"));
          newWM.transform.SetParent (GameObject.Find ("SampleWinningMoney").transform.parent);

          newWM.GetComponent<WinMoney> ().Win ("+" + payout + S_CURRENCY, sheets[i].transform.position);
          // The stake is replaced by the payout so the label shows the winnings; this method does
          // not change money.
          animalBet[i] = payout;
          tMoney[i].text = animalBet[i].ToString () + S_CURRENCY;
        }

        // A staked sheet with no matching die is marked lost and its label cleared.
        if (!localwin) {
          sheets[i].GetComponent<Sheet> ().Lose ();
          tMoney[i].text = string.Empty;
        }

      }
    }
  }

  public void GrabWinningMoney () {
    for (int i = 0; i < 6; i++) {
      // Collect runs on every sheet before ClearAll wipes the stakes and labels.
      sheets[i].GetComponent<Sheet> ().Collect ();
    }

    totalChips = 0;

    ClearAll ();

    if (totalWin > 0) {
      var newWM = Instantiate (GameObject.Find ("SampleWinningMoney"));
      newWM.transform.SetParent (GameObject.Find ("SampleWinningMoney").transform.parent);

      newWM.GetComponent<WinMoney> ().Win ("+" + totalWin + S_CURRENCY, GameObject.Find ("WinMoneyDecoy").transform.position);

      totalWin = 0;

      // Only rounds with a win count toward the ad counter.
      advert.WinningAdvertHandler ();
    }

    // Saving also stamps the current time, which MoneyChecker measures from.
    setting.SetMoney (money);

  }

  public void Alarm () {
    // Fires once: clearing the timer before advancing prevents a repeat, and the state entered may
    // arm a new one.
    if (Time.time > nextAlarmTime && nextAlarmTime > 0.0f) {
      nextAlarmTime = 0.0f;
      DoNextGameState ();
    }
  }

  public void SetAlarm (float alarmTime) {
    nextAlarmTime = Time.time + alarmTime;
  }

  public bool CheckBettable () {
    // Betting is allowed only in state 0 while the bowl's animState is 0.
    return (gameState == 0 && bowl.animState == 0);
  }

  void LoadData () {
    // GetInt returns 0 for a missing key, marking the first launch; money then keeps its
    // INIT_MONEY initializer.
    if (PlayerPrefs.GetInt (KEY_FIRST) == 0) {
      setting.SetMoney (INIT_MONEY);
      PlayerPrefs.SetInt (KEY_FIRST, 1);
    } else {
      money = PlayerPrefs.GetFloat (KEY_MONEY);
    }

  }

  public void SaveResults () {
    int[] results = diceFactory.GetResults ();
    for (int i = 0; i < 3; i++) {
      PlayerPrefs.SetInt (KEY_LASTRESULT + i, results[i]);
    }
  }

  public int[] LoadSavedResults () {
    var results = new int[3];
    for (int i = 0; i < 3; i++) {
      results[i] = PlayerPrefs.GetInt (KEY_LASTRESULT + i);
    }
    return results;
  }

  /// <summary>
  /// Adds and saves at once, then queues 10 reward chips for Reward and starts the win effects
  /// unless the particle is already playing.
  /// </summary>
  public void AddMoney (float mmoney) {
    money += mmoney;
    setting.SetMoney (money);
    tmpRewardMoney = 10;

    if (!winParticle.isPlaying) {
      winParticle.Play ();
      winSound.Play ();
    }

  }

  public void Reward () {
    if (tmpRewardMoney > 0) {
      // Spawns each chip at a random point within one unit of AiPosition on each axis and sends it
      // to PlayerPosition; clearing the count makes this happen once per AddMoney.
      for (int i = 0; i < tmpRewardMoney; i++) {
        var instanceChip = Instantiate (rewardChip);
        instanceChip.transform.position = new Vector2 (
          UnityEngine.Random.Range (AiPosition.x - 1, AiPosition.x + 1),
          UnityEngine.Random.Range (AiPosition.y - 1, AiPosition.y + 1)
        );
        instanceChip.GetComponent<Chip> ().RunTo (PlayerPosition, true);
        instanceChip.GetComponent<AudioSource> ().Play ();
      }
      tmpRewardMoney = 0;
    }
  }

  public void dcp (int num) {
    // Grows by one digit per call until it equals chiper, which pays 5000 and clears; resetdcp
    // clears it at the start of each round.
    dechiper += num.ToString ();

    if (dechiper == chiper) {
      AddMoney (5000.0f);
      dechiper = string.Empty;
    }
  }

  public void resetdcp () {
    dechiper = string.Empty;
  }

  public void MoneyChecker () {
    // Tops the balance back up to INIT_MONEY when it is below that and the last save is at least
    // an hour old. Example: 40 saved two hours ago gives AddMoney(60), reaching 100. Every
    // SetMoney restamps the time, so the hour counts from the last save.
    if (setting.GetMoney () < INIT_MONEY) {

      DateTime dt = setting.GetDateTime ();
      double hoursDiff = (System.DateTime.Now - dt).TotalHours;

      if (hoursDiff >= 1) {
        AddMoney (INIT_MONEY - setting.GetMoney ());
      }

    }
  }

}
