/*
 * Drives the example game through Game.Load and Game.Run and checks the status line Run returns,
 * covering the title menu, falling and walking, mouse look, the door, scene changes and the
 * teleport. The constructor clears GameObject.all before each test, but other static state, such
 * as Game's set of started objects and the kept list, carries over between tests. Landed loads the
 * first scene and runs 60 frames so the player has settled. RunOut holds forward and shift one
 * frame per line until the scene changes, then returns a one-frame report of the new scene.
 */
using UnityEngine;
using Xunit;

// One class, as the engine's state is static.
public class GameTests
{
    public GameTests() => GameObject.all.Clear();

    static Transform Of(string name) => GameObject.Find(name).transform;

    static void Landed()
    {
        Game.Load("First");
        Game.Run("60");
    }

    static string RunOut()
    {
        // The 300-line cap (six seconds at 0.02 s a frame) ends the loop if the scene never
        // changes.
        for (var (scene, i) = (Game.scene, 0); Game.scene == scene && i < 300; i++)
        {
            Game.Run("w shift");
        }
        return Game.Run("1");
    }

    [Fact]
    public void TitleStartsAndQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Game.Load("Title");
        Assert.EndsWith("cursor Confined visible True", Game.Run("click Quit"));
        Assert.True(quit);
        Assert.StartsWith("First", Game.Run("click Start"));
    }

    [Fact]
    public void PlayerStartsAtTelPosAndFalls()
    {
        Game.Load("First");
        Assert.Contains("player (0.00, 5.99, 0.00)", Game.Run("1"));
        Assert.Matches("\\(0.00, 0.00, 0.00.* cursor Locked visible False", Game.Run("60"));
        Assert.Contains("player (0.00, -0.44, 6.00)", Game.Run("s 60"));
    }

    [Fact]
    public void WalksAndRunsTheWayTheCameraFaces()
    {
        Landed();
        Assert.Contains("-5.00) camera", Game.Run("w 50"));
        Assert.Contains("-35.00) camera", Game.Run("w shift 50"));
    }

    [Fact]
    public void MouseTurnsCameraAndPlayer()
    {
        Landed();
        Assert.Contains("camera (0.00, 210.00, 0.00)", Game.Run("mouse 3 0"));
        Assert.Equal(210, Of("Player").eulerAngles.y, 2);
        Assert.Contains("camera (270.00,", Game.Run("mouse 0 20"));
        Assert.Equal(Of("Player").position, Of("Main Camera").position);
    }

    [Fact]
    public void ClickTurnsTheDoorFromItsNearSideOnly()
    {
        Landed();
        Assert.Contains("yellow False", Game.Run("w 30"));
        Assert.Contains("yellow True", Game.Run("mouse -9 0"));
        // No object is named "20", so this presses the button in the first frame with no named
        // target and runs 20 frames.
        Assert.EndsWith("door 180.00", Game.Run("click 20"));
        Assert.EndsWith("door 207.00", Game.Run("a 30"));
        Assert.EndsWith("door 270.00", Game.Run("60"));
    }

    [Fact]
    public void PassingOnLoadsSecondThenThree()
    {
        Game.Load("First");
        Assert.StartsWith("second player (-0.00, 0.00, -105.60)", RunOut());
        Assert.StartsWith("Three player (-0.00, 0.00, -230.00)", RunOut());
    }

    [Fact]
    public void TeleportFadesMovesThePlayerAndEndsAtCredit()
    {
        Game.Load("First");
        RunOut();
        RunOut();
        // As with "click 20", the press comes in the first frame and 51 frames follow.
        Assert.Contains("fade 255.00", Game.Run("click 51"));
        Assert.Matches("-405.00.* fade 0.00 ", Game.Run("50"));
        Assert.StartsWith("credit", Game.Run("1"));
        Assert.Null(GameObject.Find("TelPos"));
    }
}
