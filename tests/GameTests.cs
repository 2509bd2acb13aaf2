/*
 * Tests drive a real Game1 frame by frame, reading and writing private fields of the game and its
 * plane and bar objects through reflection. The constructor turns off fixed timestep, clears the
 * keyboard, runs one frame and only then caches plane and bar. Frame sets the pressed keys through
 * Keyboard's non-public SetKeys, runs one frame and returns the plane position. StopSpawning and
 * Place give a test full control over what is on screen. Each test then checks one game rule
 * against exact pixel, hp or score numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using WindowsGame1;

// One Game at a time: MonoGame keeps one window and one graphics device per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests : IDisposable
{
    /// <summary>
    /// Reaches private and public instance fields alike, since the tests read and write the game's
    /// private state.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// Each name is the prefix of a pair of plane fields, kind + "Prob" and kind + "PosList", which
    /// StopSpawning and List build by concatenation.
    /// </summary>
    static readonly string[] Kinds = { "rock", "Sam1", "Sam2", "Sam3", "D1", "D2", "plus" };
    /// <summary>
    /// xUnit builds a new class instance per test, so each test gets a fresh game, and Dispose
    /// releases it.
    /// </summary>
    readonly Game1 game = new Game1();
    readonly object plane, bar;

    public GameTests()
    {
        game.IsFixedTimeStep = false; // one Update and one Draw per RunOneFrame
        // With no keys given, SetKeys receives an empty list, so the first frame sees nothing
        // pressed.
        Press();
        game.RunOneFrame();
        // Read only after the first RunOneFrame, which runs the game's setup before its first
        // Update.
        plane = Get(game, "plane");
        bar = Get(game, "bar");
    }

    public void Dispose() => game.Dispose();

    /// <summary>
    /// GetField returns null for a wrong name, so a typo fails here as a NullReferenceException
    /// rather than a clear assertion.
    /// </summary>
    static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
    static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);

    /// <summary>
    /// Keys stay pressed until the next Press call, so Frame() with no arguments releases
    /// everything.
    /// </summary>
    static void Press(params Keys[] keys) =>
        typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { keys.ToList() });

    Vector2 PlanePos => (Vector2)Get(plane, "planePos");
    IList List(string kind) => (IList)Get(plane, kind + "PosList");

    // No random spawns, and none left from the first frame, so that only what a test places is on screen.
    void StopSpawning()
    {
        foreach (string kind in Kinds)
        {
            Set(plane, kind + "Prob", 0f);
            List(kind).Clear();
        }
    }

    void Place(string kind, Vector2 position)
    {
        IList list = List(kind);
        // The list's generic argument gives the entity type, and true allows a non-public
        // parameterless constructor.
        object thing = Activator.CreateInstance(list.GetType().GetGenericArguments()[0], true);
        Set(thing, "Position", position);
        list.Add(thing);
    }

    Vector2 Frame(params Keys[] keys)
    {
        Press(keys);
        game.RunOneFrame();
        return PlanePos;
    }

    [Fact]
    public void StartShowsAn800x600WindowWithScrollingBackground()
    {
        object bg = Get(game, "bg");
        float offset = (float)Get(bg, "Offset_X");
        for (int i = 0; i < 3; i++) game.RunOneFrame();

        Assert.Equal("角與傳遞的戰爭", game.Window.Title);
        Assert.Equal(new Rectangle(0, 0, 800, 600), game.GraphicsDevice.Viewport.Bounds);
        // Three frames move the offset by exactly 3, so it scrolls one pixel per frame.
        Assert.Equal(offset - 3, (float)Get(bg, "Offset_X"));

        // 800 is no multiple of the 256 px tile: the tiles still reach the right edge at any offset.
        var target = new RenderTarget2D(game.GraphicsDevice, 800, 600);
        game.GraphicsDevice.SetRenderTarget(target);
        game.GraphicsDevice.Clear(Color.Transparent);
        // With 256 px tiles from x = -250, starts fall at -250, 6, 262, 518 and 774; the last tile
        // must reach column 799.
        Set(bg, "Offset_X", -250f);
        bg.GetType().GetMethod("Draw").Invoke(bg, new object[] { new GameTime() });
        game.GraphicsDevice.SetRenderTarget(null);
        var rightEdge = new Color[600];
        // Reads only the one-pixel column at x = 799; any transparent pixel there means no tile
        // was drawn at the edge.
        target.GetData(0, new Rectangle(799, 0, 1, 600), rightEdge, 0, 600);
        Assert.DoesNotContain(Color.Transparent, rightEdge);
    }

    [Fact]
    public void ArrowKeysMoveThePlaneFivePixelsAFrame()
    {
        StopSpawning();
        Set(plane, "planePos", new Vector2(400, 400));

        Assert.Equal(new Vector2(405, 400), Frame(Keys.Right));
        Assert.Equal(new Vector2(400, 400), Frame(Keys.Left));
        Assert.Equal(new Vector2(400, 405), Frame(Keys.Down));
        Assert.Equal(new Vector2(400, 400), Frame(Keys.Up));
    }

    [Fact]
    public void UpStopsAt350AndThePlaneStaysOnScreenBelow100()
    {
        StopSpawning();
        Set(plane, "planePos", new Vector2(400, 350));
        Assert.Equal(new Vector2(400, 350), Frame(Keys.Up));

        Set(plane, "planePos", new Vector2(-30, 50));
        Assert.Equal(new Vector2(0, 100), Frame());
        Set(plane, "planePos", new Vector2(900, 700));
        Assert.Equal(new Vector2(800 - 64, 600 - 32), Frame());
    }

    [Fact]
    public void ThingsAppearAtTheRightEdgeAndDriftLeft()
    {
        List<object> things;
        // Runs frames until any kind's list holds an entity, giving up after 2000 frames.
        for (int i = 0; (things = Kinds.SelectMany(k => List(k).Cast<object>()).ToList()).Count == 0 && i < 2000; i++)
            game.RunOneFrame();
        Assert.NotEmpty(things);

        Vector2 first = (Vector2)Get(things[0], "Position");
        // A spawn at x = 790 that has moved once at a speed of 2 to 8 px lies between 782 and 788.
        Assert.InRange(first.X, 790 - 8, 790 - 2); // appeared at 790, moved once
        game.RunOneFrame();
        Vector2 next = (Vector2)Get(things[0], "Position");
        Assert.True(next.X < first.X);
        Assert.Equal(first.Y, next.Y);

        // Past the left edge each kind is removed.
        StopSpawning();
        // At x = 0 one frame of leftward drift puts each entity past the edge, and 30 frames leave
        // room for slow ones.
        foreach (string kind in Kinds) Place(kind, new Vector2(0, 590));
        for (int i = 0; i < 30; i++) game.RunOneFrame();
        Assert.All(Kinds, kind => Assert.Empty(List(kind)));
    }

    [Fact]
    public void EnemyOnThePlaneCostsItsHpKnocksBackAndIsRemoved()
    {
        StopSpawning();
        Set(plane, "planePos", new Vector2(400, 400));
        Place("Sam1", new Vector2(432, 416));

        // Contact pushes the plane back 5 px, from 400 to 395, and Sam1 takes 5 hp, from 100 to
        // 95.
        Assert.Equal(new Vector2(395, 400), Frame());
        Assert.Equal(95, (int)Get(bar, "hp"));
        Assert.Empty(List("Sam1"));
        Assert.True((bool)Get(plane, "planeHit1")); // drawn red this frame

        Place("rock", new Vector2(427, 416));
        Frame();
        // A rock costs 30 hp, taking 95 down to 65.
        Assert.Equal(65, (int)Get(bar, "hp"));
        Assert.Empty(List("rock"));
    }

    [Fact]
    public void PlusHealsThirtyUpToAHundred()
    {
        StopSpawning();
        Set(bar, "hp", 50);
        Set(plane, "planePos", new Vector2(400, 400));
        Place("plus", new Vector2(432, 416));
        Frame();
        Assert.Equal(80, (int)Get(bar, "hp"));

        Place("plus", new Vector2(427, 416));
        Frame();
        // 80 + 30 would give 110, so the heal stops at 100.
        Assert.Equal(100, (int)Get(bar, "hp"));
        Assert.Empty(List("plus"));
    }

    [Fact]
    public void SpaceFiresOneBulletPerPressAndAHitScoresTwo()
    {
        StopSpawning();
        Set(plane, "planePos", new Vector2(100, 300));
        var bullets = (List<Vector2>)Get(plane, "bulletList");

        Frame(Keys.Space);
        Frame(Keys.Space);
        // Space is held across both frames, but only the first press makes a bullet.
        Assert.Single(bullets);
        Vector2 bullet = bullets[0];

        // The enemy sits 200 px ahead on the bullet's line, 4 px lower, so the bullet reaches it
        // within the 100-frame limit.
        Place("Sam1", new Vector2(bullet.X + 200, bullet.Y + 4));
        for (int i = 0; i < 100 && bullets.Count > 0; i++) Frame();
        Assert.Empty(bullets);
        Assert.Empty(List("Sam1"));
        Assert.Equal(2, (int)Get(bar, "score"));

        // A bullet that flies past the right edge is removed.
        bullets.Add(new Vector2(798, 300));
        Frame();
        Assert.Empty(bullets);
    }

    [Fact]
    public void BarClampsHpAndScore()
    {
        StopSpawning();
        // Values outside the range are clamped after one frame: -20 becomes 0, and 1500 becomes
        // 1000.
        Set(bar, "hp", -20);
        Set(bar, "score", 1500);
        Frame();
        Assert.Equal(0, (int)Get(bar, "hp"));
        Assert.Equal(1000, (int)Get(bar, "score"));
    }
}
