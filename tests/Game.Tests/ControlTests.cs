/*
 * Checks the controls a player uses around the play itself: pausing, the quit question, music and
 * sound toggles, screenshots, the camera rig and the map-writing tool. Each test opens level 1,
 * the menu or the tool, then feeds presses, clicks, axis values and waits as text commands through
 * Play. It then reads the view text returned by Show, or reads game objects and Db flags directly.
 * Positions and timings are tied to the layout of level 1, so changing that level can break these
 * checks.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class ControlTests
{
    [Fact]
    public void J26_PauseKeyPauseButtonAndAppResumeFreezeTheLevel()
    {
        var p = Level(1);
        var energy = Get<Energy>("Energy");
        p.Do("press Pause");
        Assert.Contains("Pause_Ind: Pause", p.Show());
        var time = energy.MyTime;
        var hero = Hero.transform.position;
        // While paused, two RightArrow steps must leave both the energy clock and the hero exactly
        // where they were; after unpausing, one step must move the hero.
        p.Steps("RightArrow", 2);
        Assert.Equal(time, energy.MyTime);
        Assert.Equal(hero, Hero.transform.position);
        p.Do("press Pause");
        Assert.DoesNotContain("Pause_Ind", p.Show());
        p.Steps("RightArrow", 1);
        Assert.NotEqual(hero, Hero.transform.position);
        // Clicking the Pause button with JoystickButton3 flips Db.StopGame on, and a second click
        // flips it back off.
        p.Do("click Pause JoystickButton3");
        Assert.True(Db.StopGame);
        p.Do("click Pause JoystickButton3");
        Assert.False(Db.StopGame);
        // After the app is paused and resumed, the level stays stopped with the pause indicator
        // up, half a second later, rather than running on.
        p.Do("pause-app", "resume-app", "wait 0.5");
        Assert.True(Db.StopGame);
        Assert.Contains("Pause_Ind: Pause", p.Show());
    }

    [Fact]
    public void J27_EscapeAndExitBAskQuitYesGoesToLevelSelectNoResumes()
    {
        var p = Level(1);
        p.Do("wait 1", "press Escape");
        Assert.Contains("Question: Quit?", p.Show());
        Assert.True(Db.StopGame);
        // A second Escape dismisses the question and clears Db.StopGame, the same result that
        // answering No gives below.
        p.Do("press Escape");
        Assert.DoesNotContain("Question", p.Show());
        Assert.False(Db.StopGame);
        p.Do("click Exit_B JoystickButton3");
        Assert.Contains("Question: Quit?", p.Show());
        p.Do("click Q_off_No JoystickButton3");
        Assert.False(Db.StopGame);
        Assert.DoesNotContain("Question", p.Show());
        // Answering Yes leaves the level: 0.2 seconds later the Level object is gone and the view
        // is the level select with the intro music.
        p.Do("click Exit_B JoystickButton3", "click Q_off_Yes JoystickButton3", "wait 0.2");
        Assert.Null(GameObject.Find("Level"));
        var select = p.Show();
        Assert.Contains("Level1: Level 1", select);
        Assert.Contains("music: intro", select);
    }

    [Fact]
    public void J28_MAndNToggleMusicAndSoundInALevel()
    {
        var p = Level(1);
        // M and N flip music and sound together; the camera's AudioSource mute, both button
        // captions and Db.SoundOn all reflect it.
        p.Do("press M", "press N");
        Assert.True(Get<AudioSource>("Main Camera").mute);
        Assert.Equal("Music Off", Text("Music On"));
        Assert.Equal("Sound Off", Text("Sound On"));
        Assert.Equal(0, Db.SoundOn);
        p.Show();
        p.Steps("RightArrow", 2);
        // With sound off, two steps must add no sounds line to the view.
        Assert.DoesNotContain("sounds:", p.Show());
        p.Do("press M", "press N");
        Assert.False(Get<AudioSource>("Main Camera").mute);
        Assert.Equal("Music On", Text("Music On"));
        Assert.Equal("Sound On", Text("Sound On"));
        Assert.Contains("music: e1\n", p.Show());
    }

    [Fact]
    public void J29_SysReqWritesNumberedScreenshotsOfTheView()
    {
        var p = Menu();
        // Each SysReq press writes the next numbered file, starting at 1. Because
        // CaptureScreenshot writes the view text here, the menu caption can be found inside the
        // .png file.
        p.Do("press SysReq", "press SysReq");
        Assert.Contains("NewGame: New Game", File.ReadAllText("Screenshot1.png"));
        Assert.True(File.Exists("Screenshot2.png"));
    }

    [Fact]
    public void J30_TheCameraFollowsTheHeroAndShakesWhenAStoneLands()
    {
        var p = Level(1);
        Assert.Equal(5.4f, Camera.main.orthographicSize, 3);
        var rig = GameObject.Find("CameraControl").transform;
        Assert.Equal(new Vector3(-6, 5, 0), rig.position);
        p.Steps("DownArrow", 3);
        p.Steps("RightArrow", 2);
        p.Steps("UpArrow", 3);
        p.Do("press RightArrow");
        bool shook = false;
        // Frames run one at a time, up to 120 (two seconds at 1/60 each), until the rig's y scale
        // leaves 1, which is how the shake shows.
        for (int i = 0; i < 120 && !shook; i++)
        {
            Engine.Frame();
            shook = rig.localScale.y != 1;
        }
        Assert.True(shook);
        var avalanche = GameObject.Find("SpecTrembling").transform.position;
        Assert.Contains(Engine.SceneObjects, o => o.name == "FlagmentsForEat" && o.transform.position.x == avalanche.x && o.transform.position.y == avalanche.y);
        p.Steps("RightArrow", 15);
        // After the walk the rig trails the hero by 15 in x and holds y at 5; a hero at x 20 puts
        // the rig at x 5.
        Assert.Equal(Hero.transform.position.x - 15, rig.position.x);
        Assert.Equal(5, rig.position.y);
    }

    [Fact]
    public void J31_TheLevelToolWritesARandomMapAndAgainOnRequest()
    {
        var p = new Play();
        // The folder is created first because the map file is read from it after a single frame.
        Directory.CreateDirectory("Assets/LevelData");
        Host.Start(0, "MapTool");
        Engine.Frame();
        var lines = File.ReadAllLines("Assets/LevelData/mapTestMass.txt");
        Assert.Equal(22, lines.Length);
        var codes = lines.Select(l => l.Split(',').Select(c => c.Trim()).Where(c => c != "").ToArray()).ToArray();
        Assert.All(codes, r => Assert.Equal(32, r.Length));
        // Empty entries from trailing commas are dropped, leaving 22 rows of 32 codes. The first
        // and last rows and the first and last columns must all be 01.
        Assert.All(codes[0].Concat(codes[21]).Concat(codes.Select(r => r[0])).Concat(codes.Select(r => r[31])), c => Assert.Equal("01", c));
        File.Delete("Assets/LevelData/mapTestMass.txt");
        // Setting create asks for another map, and the deleted file appearing again after one
        // frame shows that it was rewritten.
        Get<NewTestLevelCreate>("MapTool").create = true;
        Engine.Frame();
        Assert.Equal(22, File.ReadAllLines("Assets/LevelData/mapTestMass.txt").Length);
    }
}
