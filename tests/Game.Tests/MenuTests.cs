/*
 * Drives the menu through Play's text commands and checks the name: text lines that show prints,
 * including the music line. Each test starts in a fresh working directory seeded with the given
 * PlayerPrefs lines. Host.Start(0) inside a test starts the program again in that same directory,
 * so it reads back what the earlier steps saved. A wait of 6.5 brings up the menu after the
 * splash.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void J1_SplashThenThePlitaFallsAndTheMenuShowsTheSavedSettings()
    {
        // Both saved toggles start at 0, so the menu must show them off and the intro music muted.
        var p = new Play("SoundOnD=0", "MusicOnD=0");
        Assert.Null(GameObject.Find("Game_DB"));
        // At 2.1 seconds the menu is not up yet and the logo is still hidden; the later wait
        // brings the total to 6.3.
        p.Do("wait 2.1");
        Assert.DoesNotContain("NewGame", p.Show());
        Assert.False(Get<SpriteRenderer>("Logo").enabled);
        p.Do("wait 4.2");
        var menu = p.Show();
        Assert.Contains("NewGame: New Game", menu);
        Assert.Contains("Sound On: Sound Off", menu);
        Assert.Contains("Music On: Music Off", menu);
        Assert.Contains("Continue_off: Continue", menu);
        Assert.Contains("music: intro (muted)", menu);
        Assert.True(Get<SpriteRenderer>("Logo").enabled);
    }

    [Fact]
    public void J1_AnyKeySkipsTheFall()
    {
        var p = new Play();
        // A key pressed during the fall jumps straight to the full menu, and no object named Dust
        // exists afterwards.
        p.Do("wait 2.2", "press Space");
        Assert.Contains("Exit Game: Exit Game", p.Show());
        Assert.Null(GameObject.Find("Dust"));
    }

    [Fact]
    public void J2_SoundToggleIsSavedAndRestored()
    {
        var p = Menu();
        p.Do("click Sound On");
        Assert.Contains("Sound On: Sound Off", p.Show());
        Assert.True(Get<AudioSource>("OrbEnergy").mute);
        p.Do("click Sound On");
        Assert.Contains("Sound On: Sound On", p.Show());
        // A third click leaves sound off, which the restart below must restore from the saved
        // file.
        p.Do("click Sound On");
        Host.Start(0);
        p.Do("wait 6.5");
        Assert.Contains("Sound On: Sound Off", p.Show());
    }

    [Fact]
    public void J3_MusicToggleIsSavedAndMutesAfterARestart()
    {
        var p = Menu();
        p.Do("click Music On");
        Assert.Contains("Music On: Music Off", p.Show());
        Assert.Contains("music: intro (muted)", p.Show());
        Host.Start(0);
        p.Do("wait 6.5", "click Music On");
        var menu = p.Show();
        Assert.Contains("Music On: Music On", menu);
        // The trailing newline rules out the muted suffix.
        Assert.Contains("music: intro\n", menu);
        Assert.Equal(1, Db.MusicOn);
    }

    [Fact]
    public void J4_LanguageSwitchesEveryLabelAndBack()
    {
        var p = Menu();
        p.Do("click Language");
        var ru = p.Show();
        foreach (var s in new[] { "NewGame: Новая игра", "Exit Game: Выход", "Sound On: Звуки Вкл", "Music On: Музыка Вкл", "Language: English", "Creators: Создатели", "Continue_off: Продолжить" })
            Assert.Contains(s, ru);
        // Text reads the TextMesh of the named object, so the prompt changes along with the menu
        // labels.
        Assert.Equal("Нажмите любую клавишу", Text("Press any key"));
        // The restart must keep Russian, and a second click then switches back to English.
        Host.Start(0);
        p.Do("wait 6.5");
        Assert.Contains("NewGame: Новая игра", p.Show());
        p.Do("click Language");
        Assert.Contains("NewGame: New Game", p.Show());
        Assert.Equal("Press any key", Text("Press any key"));
    }

    [Fact]
    public void J5_CreatorsScreenClosesOnAnyKey()
    {
        var p = Menu();
        p.Do("click Creators", "wait 2.5");
        var credits = p.Show();
        Assert.Contains("TextCreatorsP: Creators", credits);
        Assert.Contains("Pressanykey3: Press any key", credits);
        Assert.DoesNotContain("NewGame", credits);
        p.Do("press Space");
        var menu = p.Show();
        Assert.DoesNotContain("TextCreatorsP", menu);
        Assert.Contains("NewGame: New Game", menu);
    }

    [Fact]
    public void J6_ExitGamePromptNoEscapeAndYesQuitsAndSaves()
    {
        var p = Menu("LevelsOpenD=3", "PartOrbD=2");
        p.Do("click Exit Game");
        Assert.Contains("Question: Sure?", p.Show());
        p.Do("click Q_off_No JoystickButton3");
        Assert.DoesNotContain("Question", p.Show());
        // Escape opens the prompt when none is up and closes it when it is.
        p.Do("press Escape");
        Assert.Contains("Question: Sure?", p.Show());
        p.Do("press Escape");
        Assert.DoesNotContain("Question", p.Show());
        p.Do("click Exit Game", "click Q_off_Yes JoystickButton3");
        // Yes ends the program, and the saved file then holds PartOrbD=2 and OrbDestroyD=0.
        Assert.True(Host.Done);
        Assert.Contains("PartOrbD=2", File.ReadAllLines("PlayerPrefs.txt"));
        Assert.Contains("OrbDestroyD=0", File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void J7_NewGameIntroThenAnyKeyBuildsLevel1()
    {
        var p = Menu();
        // At 5.5 seconds the Tresk stage is up with Big Bang and a Crystal clone; by 12.5 the
        // clone is gone and the intro waits for a key.
        p.Do("click NewGame", "wait 5.5");
        Assert.Contains("Tresk", p.Show());
        Assert.NotNull(GameObject.Find("Big Bang"));
        Assert.NotNull(GameObject.Find("Crystal(Clone)"));
        p.Do("wait 7");
        var intro = p.Show();
        Assert.Contains("TextIntro: ", intro);
        Assert.Contains("Pressanykey2: Press any key", intro);
        Assert.Null(GameObject.Find("Crystal(Clone)"));
        p.Do("press Space", "wait 0.5");
        var level = p.Show();
        Assert.Contains("Level_Text: 01", level);
        Assert.Contains("@", level);
        // Level 1 shows its two-digit number and an @ in the scene dump, and plays e1.
        Assert.Contains("music: e1", level);
    }

    [Fact]
    public void J7_WithProgressNewGameAsksFirst()
    {
        // With four levels open, New Game asks first and does not start the intro until Yes.
        var p = Menu("LevelsOpenD=4");
        p.Do("click NewGame");
        Assert.Contains("Question: Sure?", p.Show());
        Assert.False(Db.StartIntro);
        // The 13-second wait covers the intro, and the open level count is reset to 1.
        p.Do("click Q_off_Yes JoystickButton3", "wait 13", "press Space", "wait 0.5");
        Assert.Contains("Level_Text: 01", p.Show());
        Assert.Equal(1, Db.LevelsOpen);
    }

    [Fact]
    public void J8_ContinueOpensLevelSelectAndAnOpenLevelStarts()
    {
        // Only levels 1 to 3 are listed; clicking the unlisted Level4 must start nothing, so no
        // Level object appears.
        var p = Menu("LevelsOpenD=3");
        p.Do("click Continue");
        var select = p.Show();
        Assert.Contains("Level3: Level 3", select);
        Assert.DoesNotContain("Level4: ", select);
        Assert.DoesNotContain("NewGame", select);
        p.Do("click Level4");
        Assert.Null(GameObject.Find("Level"));
        p.Do("click Level3", "wait 0.5");
        Assert.Contains("Level_Text: 03", p.Show());
        Assert.Contains("music: e3", p.Show());
    }

    [Fact]
    public void J9_BackToTheMenuByExitCExitAAndEscape()
    {
        var p = Menu("LevelsOpenD=2");
        p.Do("click Continue", "click Exit_C JoystickButton3");
        Assert.Contains("NewGame: New Game", p.Show());
        // From level 2, Exit_B plus Yes returns to the level select, where Exit_A plus Yes goes
        // back to the menu.
        p.Do("click Continue", "click Level2", "wait 1", "click Exit_B JoystickButton3", "click Q_off_Yes JoystickButton3", "wait 1");
        Assert.Contains("Level1: Level 1", p.Show());
        p.Do("click Exit_A JoystickButton3");
        Assert.Contains("Question", p.Show());
        p.Do("click Q_off_Yes JoystickButton3");
        var menu = p.Show();
        Assert.Contains("NewGame: New Game", menu);
        Assert.DoesNotContain("Question", menu);
        // Escape on the level select also returns to the menu, where the entry is now named
        // Continue rather than Continue_off.
        p.Do("click Continue", "press Escape");
        Assert.Contains("Continue: Continue", p.Show());
    }
}
