/*
 * Stores player preferences in PlayerPrefs: the balance with a save time, currency, chip type,
 * background, bet sheet, volume, dice type and the win-ad counter. String getters fall back to
 * defaults when the stored value is empty, and money, volume and dice type check HasKey first so a
 * missing key gets its default rather than PlayerPrefs' zero or empty value. Start applies the
 * stored volume to the AudioListener.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Settings : MonoBehaviour {

  public const string KEY_CURRENCY = "currency";
  /// <summary>
  /// PlayController reads this same key directly through its own KEY_MONEY.
  /// </summary>
  public const string KEY_MONEY = "money";
  public const string KEY_CHIP_TYPE = "chip_type";
  public const string KEY_BACKGROUND = "background";
  public const string KEY_BETSHEET = "betsheet";
  public const string KEY_VOLUME = "volume";
  public const string KEY_TIME = "time";
  public const string KEY_MAX_WIN_ADS = "max_win_ads";

  public const string KEY_DICE_TYPE = "dice_type";

  public const string DFL_CURRENCY = "$";
  public const string DFL_CHIP_TYPE = "money";
  public const string DFL_BACKGROUND = "background-1";
  public const string DFL_BETSHEET = "bet-sheet-1";
  public const float DFL_MONEY = 100.0f;

  public const string DFL_DICE_TYPE = "klaklouk";

  /// <summary>
  /// These currency strings may carry zeros as part of the suffix; PlayController strips digits
  /// from the chosen currency for its zero-balance display.
  /// </summary>
  public const string CURRENCY_VN = "000₫";
  public const string CURRENCY_KH = "00៛";
  public const string CURRENCY_MY = "RM";
  public const string CURRENCY_TH = "฿";
  public const string CURRENCY_ID = "000Rp";

  // Use this for initialization
  void Start () {
    LoadVolumeSetting ();
  }

  public void SetDateTime (DateTime dtime) {
    // Saved in the invariant culture's format, so GetDateTime reads it back the same way after the
    // device's language or region changes.
    PlayerPrefs.SetString (KEY_TIME, dtime.ToString (CultureInfo.InvariantCulture));
  }

  public DateTime GetDateTime () {
    // With no stored time, stores now and returns it, so a first check sees zero hours elapsed.
    if (!PlayerPrefs.HasKey (KEY_TIME)) {
      SetDateTime (DateTime.Now);
      return DateTime.Now;
    }

    return DateTime.Parse (PlayerPrefs.GetString (KEY_TIME), CultureInfo.InvariantCulture);
  }

  public void SetMaxWinAds (int max) {
    PlayerPrefs.SetInt (KEY_MAX_WIN_ADS, max);
  }

  public int GetMaxWinAds () {
    // Returns 0 when the key is absent.
    return PlayerPrefs.GetInt (KEY_MAX_WIN_ADS);
  }

  public void SetMoney (float money) {
    PlayerPrefs.SetFloat (KEY_MONEY, money);
    // Every balance save restamps the time, so PlayController.MoneyChecker measures from the last
    // save.
    SetDateTime (DateTime.Now);
  }

  public float GetMoney () {
    if (PlayerPrefs.HasKey (KEY_MONEY)) {
      return PlayerPrefs.GetFloat (KEY_MONEY);
    } else {
      // A missing key yields 100 rather than the PlayerPrefs default of 0.
      return DFL_MONEY;
    }
  }

  /**
   * Set currency
   */
  public void SetCurrency (string currency) {
    PlayerPrefs.SetString (KEY_CURRENCY, currency);
  }

  /**
   * Get Currency
   */
  public string GetCurrency () {
    string currency = PlayerPrefs.GetString (KEY_CURRENCY);
    // GetString returns an empty string for a missing key, so both missing and empty values fall
    // back to the default.
    if (currency == null || currency == string.Empty) {
      return DFL_CURRENCY;
    } else {
      return currency;
    }
  }

  /**
   * Set chip type
   */
  public void SetChipType (string chiptype) {
    PlayerPrefs.SetString (KEY_CHIP_TYPE, chiptype);
  }

  /**
   * Get chip type
   */
  public string GetChipType () {
    string chiptype = PlayerPrefs.GetString (KEY_CHIP_TYPE);
    if (chiptype == null || chiptype == string.Empty) {
      return DFL_CHIP_TYPE;
    } else {
      return chiptype;
    }
  }

  /**
   * Set background
   */
  public void SetBackground (string background) {
    PlayerPrefs.SetString (KEY_BACKGROUND, background);
  }

  /**
   * Get background
   */
  public string GetBackground () {
    string background = PlayerPrefs.GetString (KEY_BACKGROUND);
    if (background == null || background == string.Empty) {
      return DFL_BACKGROUND;
    } else {
      return background;
    }
  }

  /**
   * Set bet sheet
   */
  public void SetBetsheet (string betsheet) {
    PlayerPrefs.SetString (KEY_BETSHEET, betsheet);
  }

  /**
   * Get bet sheet
   */
  public string GetBetsheet () {
    string betsheet = PlayerPrefs.GetString (KEY_BETSHEET);
    if (betsheet == null || betsheet == string.Empty) {
      return DFL_BETSHEET;
    } else {
      return betsheet;
    }
  }

  /// <summary>
  /// Called with no argument, this stores 0, muting sound at the next LoadVolumeSetting.
  /// </summary>
  public void SetVolume (float volume = 0.0f) {
    PlayerPrefs.SetFloat (KEY_VOLUME, volume);
  }

  public float GetVolume () {
    if (!PlayerPrefs.HasKey (KEY_VOLUME)) {
      // Full volume when never set.
      return 1.0f;
    }
    return PlayerPrefs.GetFloat (KEY_VOLUME);
  }

  public void LoadVolumeSetting () {
    float vol = GetVolume ();
    // AudioListener.volume is global, so this sets the level for all audio.
    AudioListener.volume = vol;
  }

  public string diceType {
    get {
      if (!PlayerPrefs.HasKey (KEY_DICE_TYPE)) {
        return DFL_DICE_TYPE;
      }

      // Unlike the string getters above, a stored empty string is returned as is.
      return PlayerPrefs.GetString (KEY_DICE_TYPE);
    }
    set {
      PlayerPrefs.SetString (KEY_DICE_TYPE, value);
    }
  }

}
