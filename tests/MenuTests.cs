using UnityEngine;
using Xunit;

public class MenuTests : Stage
{
    [Fact]
    public void PlayLoadsLevelOneAndKeepsTheHud()
    {
        gamehud hud = new GameObject("HUD").AddComponent<gamehud>();
        menu buttons = new GameObject("Menu").AddComponent<menu>();
        Run(1);

        buttons.Play();
        Run(1);

        Assert.Equal(1, Application.loadedLevel);
        Assert.True(buttons == null);
        Assert.Same(hud, gamehud.GAMEHUD);
        Assert.Contains(hud.gameObject, PlayerLoop.objects);
    }
}
