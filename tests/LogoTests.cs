/*
 * Checks the logo splash from a fresh save, reading its image's alpha at set frames, then that the
 * title scene loads at frame 150 without exceptions.
 */
using UnityEngine;
using Xunit;

public class LogoTests
{
    [Fact]
    public void SplashFadesInHoldsFadesOutThenLoadsTheTitle()
    {
        Game.NewSave();
        Game.Start();
        Game.RunTo(15);
        var img = Game.Find<_black_logo>()._img;
        Assert.InRange(img.color.a, 0.4f, 0.6f);
        Game.RunTo(60);
        Assert.Equal(0f, img.color.a);
        // Frame 149 is the last one spent in the logo scene.
        Game.RunTo(149);
        Assert.Equal(1f, img.color.a);
        Assert.Equal("logo", Player.sceneName);
        Game.RunTo(150);
        Assert.Equal("title", Player.sceneName);
        Assert.Empty(Player.exceptions);
    }
}
