/*
 * Runs scenes through Host and checks outcomes on public fields, Application.loadedLevelName and
 * console output. Host's scene and Time.time are static: each test starts with Load, which
 * replaces the scripts, but Time.time keeps running from test to test.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class GameTests {
    [Fact]
    public void PlaysALevelThroughToTheWin() {
        Load("Levels");
        Play(3);
        Assert.Equal(3, GameParameters.currentLevel);
        Assert.Equal("Game3", Application.loadedLevelName);
        Assert.True(GameController.inst.winPanel.active);
        // Captures console output so the extra frame after the win can be shown to print nothing.
        var log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        Frame(1);
        Assert.Equal("1:58", GameController.inst.timeLabel.text);
        Assert.Empty(log.ToString());
    }

    [Fact]
    public void LevelScreenNumbersItsButtonsAndGoesBack() {
        Load("Levels");
        var buttons = scene.OfType<SCL_Button>();
        Assert.Equal(new[] { "1", "2", "3" }, buttons.Select(b => b.label.text));
        Assert.All(buttons, b => Assert.True(b.stars.active));
        scene.OfType<SC_Levels>().First().OnBack_Click();
        Assert.Equal("Start", Application.loadedLevelName);
    }

    [Fact]
    public void CheckpointsShowOneAtATime() {
        Load("Game1");
        var points = PointController.inst.point;
        // Only the first checkpoint shows at the start; touching it passes visibility to the next
        // one.
        Assert.Equal(new[] { true, false, false }, points.Select(p => p.active));
        Touch("OnTriggerEnter", points[0]);
        Assert.Equal(new[] { false, true, false }, points.Select(p => p.active));
    }

    [Fact]
    public void ParkingWaitsAFullSecondInBothBays() {
        Load("Game1");
        var lamp = scene.OfType<Car>().First().lamp;
        // Kept in a variable so the exit and the re-entry concern the same object.
        var bay2 = new GameObject { tag = "parcing2" };
        Touch("OnTriggerStay", new GameObject { tag = "parcing" });
        Frame(0.5f);
        Assert.False(lamp.enabled);
        Touch("OnTriggerStay", bay2);
        Frame(0.5f);
        Assert.True(lamp.enabled);
        Touch("OnTriggerExit", bay2);
        Frame(0.5f);
        Touch("OnTriggerStay", bay2);
        Frame(0.5f);
        // After leaving bay2 and re-entering, half a second falls short of the full second, so
        // there is no win.
        Assert.False(GameController.inst.winPanel.active);
    }

    [Fact]
    public void TimerRunsOutToALoss() {
        Load("Game1");
        var game = GameController.inst;
        Frame(54.5f);
        // Minutes and zero-padded seconds: 65 s are shown after 54.5 s, and the next 65.5 s bring
        // the total to 120 s.
        Assert.Equal("1:05", game.timeLabel.text);
        Frame(65.5f);
        Assert.True(game.losePanel.active);
        // Parking after the loss must not bring up the win panel.
        Touch("OnTriggerStay", new GameObject { tag = "parcing" });
        Touch("OnTriggerStay", new GameObject { tag = "parcing2" });
        Frame(1);
        Frame(1);
        Assert.False(game.winPanel.active);
    }
}
