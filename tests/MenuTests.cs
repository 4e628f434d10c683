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
        Game.Start("click ButtonSolo; click Home");
        Assert.Equal("MainMenu", Engine.scene);

        Game.Start("click ButtonExit; click ButtonPlay");
        Assert.True(Engine.quit);
        Assert.Equal("MainMenu", Engine.scene);
    }
}
