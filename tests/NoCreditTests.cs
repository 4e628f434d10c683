/*
 * Checks the free-credit rules. A round that ends at zero opens the NoCredit scene, and a balance
 * under 100 is raised to 100 once an hour has passed since the saved time. The saved settings seed
 * firstload, money and time directly.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NoCreditTests
{
    static float Balance => Game.Find<PlayController>("GameController").getMyMoney();

    [Fact]
    public void RoundEndingAtZeroOpensNoCreditWhoseAdOrCountdownLeadsBackToPlay()
    {
        // With money 0 the bowl is opened without a bet, so the round ends at zero.
        Game.Start("click ButtonPlay; wait 3; click bowl-pkab; wait 6", ("firstload", "1"), ("money", "0"));
        Assert.Equal("NoCredit", Engine.scene);
        Assert.Equal("60", Game.Find<Text>("Timer").text);

        Game.Run("click WatchAds");
        Assert.Equal("Play", Engine.scene);
        Assert.Equal(50, Balance);

        // Zero money and a saved time 61 minutes back make the countdown end at once, so NoCredit
        // returns to Play with the balance raised to 100.
        PlayerPrefs.SetFloat("money", 0);
        Game.Find<Settings>("Settings").SetDateTime(DateTime.Now.AddMinutes(-61));
        Engine.Load("NoCredit");
        Game.Run("wait 0.1");
        Assert.Equal("Play", Engine.scene);
        Assert.Equal(100, Balance);
    }

    [Fact]
    public void BalanceUnderHundredIsToppedUpOnlyAfterAnHour()
    {
        // Each case gives saved money, minutes since the saved time and the expected balance. 60.5
        // and 59.5 fall on either side of the hour, and 150 is above the 100 floor, so it stays
        // unchanged.
        foreach ((string money, double minutesAgo, float balance) in new[] { ("30", 60.5, 100f), ("30", 59.5, 30f), ("150", 120, 150f) })
        {
            Game.Start("click ButtonPlay; wait 0.1", ("firstload", "1"), ("money", money), ("time", DateTime.Now.AddMinutes(-minutesAgo).ToString(CultureInfo.InvariantCulture)));
            Assert.Equal(balance, Balance);
            Assert.Equal(balance, PlayerPrefs.GetFloat("money"));
        }
    }

    [Fact]
    public void TimeSavedUnderOneLanguageIsReadUnderAnother()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            // The time is saved under en-US and read under en-GB, which order day and month
            // differently; 100 shows it still counted as over an hour ago.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Game.Start("click ButtonPlay; wait 0.1", ("firstload", "1"), ("money", "30"));
            Game.Find<Settings>("Settings").SetDateTime(new DateTime(2026, 1, 13));
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            Game.Restart("click ButtonPlay; wait 0.1");
            Assert.Equal(100, Balance);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
