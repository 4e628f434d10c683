/*
 * Checks the Options scene. Each choice moves its selector onto the clicked item, is saved in
 * PlayerPrefs and shows in Play. Each currency button, an empty currency field and a zero balance
 * are also checked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OptionsTests
{
    static string Sprite(string name) => Game.Find<SpriteRenderer>(name).sprite.name;

    static Vector2 Position(string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void ChoicesAreSavedAndSeenInPlay()
    {
        Game.Start("click ButtonOptions; click vn; click bgn-2; click bet-sheet-2; click chip-coin; click Mute");
        Assert.Equal("000₫", PlayerPrefs.GetString("currency"));
        Assert.Equal("background-2", Sprite("background"));
        Assert.Equal(Position("bgn-2"), Position("bgn-selector"));
        Assert.Equal(Position("bet-sheet-2"), Position("sheet-selector"));
        Assert.Equal(Position("chip-coin"), Position("chip-selector"));

        Game.Run("click Home; click ButtonPlay; wait 0.1");
        Assert.Equal(0, AudioListener.volume);
        // The symbol is appended to the balance: 100 followed by "000₫" gives "100000₫".
        Assert.Equal("100000₫", Game.Find<Text>("myMoney").text);
        Assert.Equal("background-2", Sprite("background"));
        Assert.Equal("bet-sheet-2", Sprite("SheetBackground"));
        Assert.Equal("coin-10", Sprite("chip-10"));
        Assert.Equal(0.4f, GameObject.Find("chip-10").transform.localScale.x);

        Game.Run("click Home; click ButtonOptions");
        Assert.True(Game.Find<Toggle>("Mute").isOn);
    }

    [Fact]
    public void EachCurrencyButtonSetsItsSymbolAnEmptyFieldFallsBackAndZeroDropsTheDigits()
    {
        foreach ((string button, string symbol) in new[] { ("kh", "00៛"), ("vn", "000₫"), ("id", "000Rp"), ("th", "฿"), ("my", "RM"), ("us", "$") })
        {
            // The saved value x differs from every symbol, so each button must write its own
            // value.
            Game.Start("click ButtonOptions; click " + button, ("currency", "x"));
            Assert.Equal(symbol, PlayerPrefs.GetString("currency"));
        }

        // The field is typed with no text; "100$" shows that the empty value falls back to $
        // instead of the saved "000₫".
        Game.Start("click ButtonOptions; type InputFieldCurrency; click Home; click ButtonPlay; wait 0.1", ("currency", "000₫"));
        Assert.Equal("100$", Game.Find<Text>("myMoney").text);

        // At zero the symbol's leading zeros are dropped: "00៛" shows as "0៛", not "000៛".
        Game.Start("click ButtonPlay; wait 0.1", ("currency", "00៛"), ("firstload", "1"), ("money", "0"));
        Assert.Equal("0៛", Game.Find<Text>("myMoney").text);
    }
}
