/*
 * Drives the game through Host.Play one input line per frame, as the console host does, and checks
 * positions, active flags, material names, time, volume and the scene name. Each test begins with
 * Load, which relaunches the engine at the chosen scene with time, volume, keys and quitting
 * reset, so no test leans on another's state.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// 15 frames are 0.25 s of game time at the fixed 1/60 s step with timeScale 1, the span the
    /// tests give one arrow roll.
    /// </summary>
    const int RollFrames = 15;

    static void Load(int scene) => Engine.Launch(Scenes.Build, scene);

    static void Play(params string[] lines)
    {
        foreach (string line in lines)
            Host.Play(line);
    }

    /// <summary>
    /// The key stays held across the repeated frames, so GetKeyDown sees it only in the first of
    /// them.
    /// </summary>
    static void Hold(string key, int frames) => Play(Enumerable.Repeat(key, frames).ToArray());

    /// <summary>
    /// Unlike GameObject.Find, this also returns inactive objects, which the tests need in order to
    /// check activeSelf false; a missing name throws.
    /// </summary>
    static GameObject Get(string name) => Engine.Objects.First(o => o.name == name);

    static Vector3 At(string name) => Get(name).transform.position;

    static string Shows(string name) => Get(name).GetComponent<Renderer>().sharedMaterial.name;

    [Fact]
    public void MainMenuPlaysAndQuits()
    {
        Load(0);
        // A scene asked for during a frame is loaded at that frame's end, so the new name shows as
        // soon as Play returns.
        Play("Playgame");
        Assert.Equal("Lvl 1", Engine.SceneName);
        Load(0);
        Play("Quitgame");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void SliderSetsGlobalVolume()
    {
        Load(0);
        Play("Changevol 0.3");
        Assert.Equal(0.3f, AudioListener.volume);
    }

    [Fact]
    public void ArrowsRollOneUnitWithinTheTrack()
    {
        Load(1);
        // 30 frames held up still leave the player one unit forward, at z 0, while 45 frames down
        // from there end at z -2.
        Hold("UpArrow", 2 * RollFrames);
        Assert.Equal(new Vector3(0, 0.5f, 0), At("Player"));
        Hold("DownArrow", 3 * RollFrames);
        Assert.Equal(new Vector3(0, 0.5f, -2), At("Player"));
    }

    [Fact]
    public void CStopsRollingAndVResumesIt()
    {
        Load(1);
        Play("C");
        Hold("UpArrow", RollFrames);
        Assert.Equal(new Vector3(0, 0.5f, -1), At("Player"));
        Assert.Equal("closed", Shows("Exit"));
        Play("V");
        Hold("UpArrow", RollFrames);
        Assert.Equal(new Vector3(0, 0.5f, 0), At("Player"));
        Assert.Equal("open", Shows("Exit"));
    }

    [Fact]
    public void AThirdLightOrZeroTurnsAllLightsOff()
    {
        Load(1);
        Play("Alpha4", "Alpha2");
        Assert.True(Get("L4").activeSelf && Get("L2").activeSelf);
        Assert.Equal("lit", Shows("Player"));
        Play("Alpha1");
        Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("L") && o.activeSelf);
        Assert.Equal("unlit", Shows("Player"));
        Play("Alpha3", "Alpha0");
        Assert.False(Get("L3").activeSelf);
        Assert.Equal("unlit", Shows("Player"));
    }

    [Fact]
    public void SelectedCopyStepsHalfUnitsOnItsCellTable()
    {
        Load(1);
        Play("Alpha4", "C", "");
        Assert.True(Get("ss4").activeSelf);
        Assert.Equal(new Vector3(-2, 0, -1), At("ss4"));
        Play("Alpha4");
        Assert.Equal(new[] { "unselected", "unselected", "unselected", "selected" },
            new[] { "ss1", "ss2", "ss3", "ss4" }.Select(Shows));
        // One RightArrow press moves ss4 half a unit, from x -2 to -1.5; the tolerant == lets such
        // sums match.
        Play("RightArrow");
        Assert.Equal(new Vector3(-1.5f, 0, -1), At("ss4"));
        Play("W");
        Assert.Equal(new Vector3(-1.5f, 0, -1), At("ss4"));
    }

    [Fact]
    public void VPutsThePlayerBesideTheSteeredCopy()
    {
        Load(1);
        // After ss4 steps to x -1.5, V puts the player at x -0.5, y 0.5, z -1, one unit along x
        // from the copy.
        Play("Alpha4", "C", "Alpha4", "RightArrow", "V");
        Assert.Equal(new Vector3(-0.5f, 0.5f, -1), At("Player"));
        Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("ss") && o.activeSelf);

        // The next round's V, with copy 4 unlit and none selected, leaves the player where it rolled.
        Hold("UpArrow", RollFrames);
        Play("Alpha0", "Alpha3", "C", "V");
        Assert.Equal(new Vector3(-0.5f, 0.5f, 0), At("Player"));
    }

    [Fact]
    public void LandingOnTheExitCompletesTheLevel()
    {
        Load(1);
        Hold("UpArrow", RollFrames);
        Play("Alpha1", "C", "Alpha1");
        Vector3 landed = default;
        // render runs before the requested scene loads, so it catches the player still in the
        // level; once Play returns, the level's objects are gone.
        Host.Play("V", () => landed = At("Player"));
        Assert.Equal(new Vector3(0, 0.5f, 1), landed);
        Assert.Equal("Completed", Engine.SceneName);
    }

    [Fact]
    public void EAndQTurnTheCameraAboutY()
    {
        Load(1);
        Hold("E", 10);
        // Forward turned by -20° about up gives (-sin 20°, 0, cos 20°), which is 2° a frame over
        // the 10 frames of E.
        float turn = 20 * MathF.PI / 180;
        Assert.Equal(new Vector3(-MathF.Sin(turn), 0, MathF.Cos(turn)), Get("Main Camera").transform.rotation * Vector3.forward);
        Hold("Q", 10);
        Assert.Equal(Vector3.forward, Get("Main Camera").transform.rotation * Vector3.forward);
    }

    [Fact]
    public void PauseFreezesRollsAndMainMenuUnpauses()
    {
        Load(1);
        Play("onPause");
        // Time.deltaTime is then 0/60 = 0, and the held arrow leaves the player at z -1.
        Assert.Equal(0, Time.timeScale);
        Hold("UpArrow", RollFrames);
        Assert.Equal(new Vector3(0, 0.5f, -1), At("Player"));
        Play("onResume");
        // No key is held here, yet the player reaches z 0 once time runs again.
        Hold("", RollFrames);
        Assert.Equal(new Vector3(0, 0.5f, 0), At("Player"));
        Play("onPause", "gotomain");
        Assert.Equal("Main menu", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CompletedScreenSpinsTrophyAndLeaves()
    {
        Load(2);
        Play("");
        Vector3 facing = Get("Trophy").transform.rotation * Vector3.forward;
        Play("");
        Assert.NotEqual(facing, Get("Trophy").transform.rotation * Vector3.forward);
        Play("gotomain");
        Assert.Equal("Main menu", Engine.SceneName);
        Load(2);
        Play("appquit");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void LightSumsPickTheCopiesAndTheirStarts()
    {
        Load(1);
        Play("Alpha4", "Alpha2", "C", "");
        Assert.True(Get("ss4").activeSelf && Get("ss2").activeSelf);

        Load(1);
        Play("Alpha4", "", "Alpha4", "C", "");
        Assert.True(Get("ss4").activeSelf && !Get("ss3").activeSelf);

        // The same light starts its copy from the player's cell: ss1 is at (0, 1, 0) with the
        // player at z -1, but at (0, 0, 2) after one roll forward to z 0.
        Load(1);
        Play("Alpha1", "C", "");
        Assert.Equal(new Vector3(0, 1, 0), At("ss1"));

        Load(1);
        Hold("UpArrow", RollFrames);
        Play("Alpha1", "C", "");
        Assert.Equal(new Vector3(0, 0, 2), At("ss1"));

        Load(1);
        Hold("DownArrow", RollFrames);
        Play("Alpha2", "C", "");
        Assert.Equal(new Vector3(0, 0, -4), At("ss2"));
    }
}
