using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// Starts the player afresh with no saved settings, then feeds it the commands.
    /// </summary>
    public static void Start(string commands)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Run(commands);
    }

    public static void Run(string commands)
    {
        Player.Run(new StringReader(commands.Replace("; ", "\n")));
    }

    [Fact]
    public void MenuButtonsOpenTheirScenesHomeReturnsAndExitEnds()
    {
        Start("click ButtonPlay");
        Assert.Equal("Play", Engine.scene);
        Run("click ButtonOptions");
        Assert.Equal("Options", Engine.scene);
        Run("click ButtonHelp");
        Assert.Equal("Help", Engine.scene);
        Run("click ButtonSolo; click Home");
        Assert.Equal("MainMenu", Engine.scene);

        Run("click ButtonExit; click ButtonPlay");
        Assert.True(Engine.quit);
        Assert.Equal("MainMenu", Engine.scene);
    }
}
