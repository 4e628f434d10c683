/*
 * Checks main-menu navigation by replaying clicks and reading the active scene name from
 * Engine.scene. Each Start first clears PlayerPrefs, so settings saved by one case cannot reach
 * the next.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuButtonsOpenTheirScenesHomeReturnsAndExitEnds()
    {
        Game.Start("click ButtonPlay");
        Assert.Equal("Play", Engine.scene);
        Game.Start("click ButtonOptions");
        Assert.Equal("Options", Engine.scene);
        Game.Start("click ButtonHelp");
        Assert.Equal("Help", Engine.scene);
        // Home in the Solo scene must lead back to MainMenu.
        Game.Start("click ButtonSolo; click Home");
        Assert.Equal("MainMenu", Engine.scene);

        // After ButtonExit the quit flag must be set, and the later ButtonPlay click must leave
        // the scene at MainMenu.
        Game.Start("click ButtonExit; click ButtonPlay");
        Assert.True(Engine.quit);
        Assert.Equal("MainMenu", Engine.scene);
    }
}

public class MainMenuTests
{
    static string Sprite(string name) => Game.Find<SpriteRenderer>(name).sprite.name;

    [Fact]
    public void ChosenGameTypeIsShownSavedAndGivesPlayAndSoloItsDiceSet()
    {
        Game.Start("click crown");
        // The selection particle must sit on the clicked item; only x and y are compared, so depth
        // is ignored.
        Assert.Equal((Vector2)GameObject.Find("crown").transform.position, (Vector2)GameObject.Find("SelectedParticle").transform.position);
        Assert.Equal("home-crown", Sprite("HomeImage"));
        Assert.Equal("logo-crown", Sprite("GameTitle"));

        // Restart keeps PlayerPrefs, so the saved crown choice must reach the Play and Solo
        // scenes.
        Game.Restart("click ButtonPlay; wait 3");
        Assert.Equal("crown-dice-fish", Sprite("dice-result-0"));
        Assert.StartsWith("crown-dice-", Sprite("DiceOne"));
        Assert.Equal("crown-sheet-tiger", Sprite("sheet-tiger"));
        Game.Run("click Home; click ButtonSolo");
        Assert.StartsWith("crown-dice-", Sprite("DiceThree"));
        Game.Run("click Home");
        Assert.Equal("home-crown", Sprite("HomeImage"));
    }

    [Fact]
    public void BannerShowsThePlainSpriteOutsideTheEventDates()
    {
        Game.Start("");
        Assert.Equal("banner", Sprite("Banner"));
    }

    [Fact]
    public void VideoLinkOpensThePlaylist()
    {
        // OpenURL is observed as text on standard output, so output is captured around the click
        // and restored before the check.
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        Game.Start("click YoutubeLink");
        Console.SetOut(console);
        Assert.Contains("OpenURL https://www.youtube.com/playlist?list=", output.ToString());
    }
}
