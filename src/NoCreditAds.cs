/*
 * Shows a countdown of the minutes left in a 60-minute wait that starts from a time stored in
 * Settings, and loads the Play scene once it runs out. A fully watched rewarded video adds 50
 * money and loads Play at once.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NoCreditAds : MonoBehaviour
{
    Settings setting;
    DateTime lastTime;
    Text timerText;

    void Awake()
    {
        Advertisement.Initialize("YOUR_GAME_ID");
    }

    void Start()
    {
        setting = GameObject.Find("Settings").GetComponent<Settings>();
        lastTime = setting.GetDateTime();
        timerText = GetComponent<Text>();
    }

    void Timer()
    {
        // Whole minutes are truncated; for example, 61 s after lastTime gives 60 - 1 = 59. A
        // stored time more than an hour old gives zero or less, so the scene loads on the first
        // frame.
        int time = 60 - (int)(DateTime.Now - lastTime).TotalMinutes;

        timerText.text = time.ToString();

        if (time <= 0)
        {
            SceneManager.LoadScene("Play");
        }
    }

    void Update()
    {
        Timer();
    }

    public void WatchAds()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only a finished view pays out; skipped and failed views leave both the money and the scene
    /// as they are.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result) {
            case ShowResult.Finished:

                setting.SetMoney(setting.GetMoney()+50);
                SceneManager.LoadScene("Play");

                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }
}
