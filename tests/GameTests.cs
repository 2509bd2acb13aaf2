using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;
using WindowsGame1;

// One Game at a time: MonoGame keeps one window and one graphics device per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests : IDisposable
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    readonly Game1 game = new Game1();

    public GameTests()
    {
        game.IsFixedTimeStep = false; // one Update and one Draw per RunOneFrame
        game.RunOneFrame();
    }

    public void Dispose() => game.Dispose();

    static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

    [Fact]
    public void StartShowsAn800x600WindowWithScrollingBackground()
    {
        object bg = Get(game, "bg");
        float offset = (float)Get(bg, "Offset_X");
        for (int i = 0; i < 3; i++) game.RunOneFrame();

        Assert.Equal("角與傳遞的戰爭", game.Window.Title);
        Assert.Equal(new Rectangle(0, 0, 800, 600), game.GraphicsDevice.Viewport.Bounds);
        Assert.Equal(offset - 3, (float)Get(bg, "Offset_X"));
    }
}
