/*
 * Follows the game across level boundaries: reaching the exit, dying with lives left and with
 * none, winning on level 8 and collecting orb pieces. Tests start from the menu or go straight
 * into a level and wait through the screens between levels. They then check the view text, values
 * read from Db and the key=value lines of PlayerPrefs.txt, which SetInt rewrites in full on every
 * call. DieOnLevel1 is shared by two tests and depends on the exact layout of level 1.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class FlowTests
{
    // Level 1: under the stone of the shaft at column 8, then one step down, and the stone falls.
    static void DieOnLevel1(Play p)
    {
        p.Steps("DownArrow", 6);
        p.Steps("RightArrow", 6);
        p.Steps("DownArrow", 1);
        // Both callers read the next screen right after this wait, so the four seconds must cover
        // the fall, the death and the change of screen.
        p.Do("wait 4");
    }

    [Fact]
    public void J21_TheExitCountsEnergyIntoTheScoreThenTheNextLevel()
    {
        var p = Menu();
        p.Do("click NewGame", "wait 13", "press Space", "wait 0.5");
        p.Steps("RightArrow", 26);
        var score = Get<LevelCreate>("LevelCreate").Score;
        // Reaching the exit sets TheScoring. Six seconds later the next screen shows level 02 and
        // a hiscore above the exit score plus 250: an exit score of 100 needs more than 350.
        Assert.True(Get<Energy>("Energy").TheScoring);
        p.Do("wait 6");
        var between = p.Show();
        Assert.Contains("NameLevel: 02", between);
        Assert.Contains("NameLife: 5", between);
        Assert.Contains("Press any key: Press any key", between);
        Assert.True(Db.HiScore > score + 250);
        Assert.Contains("NameScore: " + Db.Scores(Db.HiScore), between);
        // Progress is checked in the file as well as in memory, since the game is restarted below
        // and must read it back.
        var saved = File.ReadAllLines("PlayerPrefs.txt");
        Assert.Contains("LevelsOpenD=2", saved);
        Assert.Contains("HiScoreD=" + Db.HiScore, saved);
        Assert.Contains("LifeD=5", saved);
        p.Do("press Space", "wait 0.5");
        Assert.Contains("Level_Text: 02", p.Show());
        // After a restart with Host.Start(0), Continue must offer Level2, which depends on the
        // saved LevelsOpenD=2.
        Host.Start(0);
        p.Do("wait 6.5", "click Continue");
        Assert.Contains("Level2: Level 2", p.Show());
    }

    [Fact]
    public void J22_DeathWithLivesLeftRetriesTheSameLevel()
    {
        var p = Level(1);
        DieOnLevel1(p);
        Assert.Null(Hero);
        var retry = p.Show();
        // The retry screen names the stone-fall animations and shows one life fewer, 4, for the
        // same level 01.
        Assert.Contains("Fall_Stone_A, Fall_A", retry);
        Assert.Contains("NameLevel: 01", retry);
        Assert.Contains("NameLife: 4", retry);
        p.Do("press Space", "wait 0.5");
        var level = p.Show();
        Assert.Contains("Level_Text: 01", level);
        Assert.Contains("Life_Text: 4", level);
        // The row ##@.* is the same one level 1 shows at its start, so the level was rebuilt from
        // scratch.
        Assert.Contains("##@.*", level);
    }

    [Fact]
    public void J23_GameOverThenAnyKeyGoesToTheMenuWithLivesAndScoreReset()
    {
        // Seeding LifeD=0 makes this death the last one, and HiScoreD=500 lets the reset to 0 be
        // seen.
        var p = Level(1, "LifeD=0", "HiScoreD=500");
        DieOnLevel1(p);
        var over = p.Show();
        Assert.Contains("GameOverBadEngText: Game over", over);
        Assert.DoesNotContain("NameLevel", over);
        Assert.Contains("music: ELose", over);
        p.Do("press Space", "wait 0.2");
        var menu = p.Show();
        Assert.Contains("NewGame: New Game", menu);
        Assert.DoesNotContain("Game over", menu);
        Assert.Contains("music: intro", menu);
        // Game over resets lives to 5 and the hiscore to 0, and saves LifeD=5.
        Assert.Equal(5, Db.Life);
        Assert.Equal(0, Db.HiScore);
        Assert.Contains("LifeD=5", File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void J24_FinishingLevel8WinsThenTheMenu()
    {
        var p = Level(8);
        p.Steps("RightArrow", 2);
        p.Do("wait 7");
        // By seven seconds either the orb has started to move or its sprite has begun to fade in;
        // either state passes.
        Assert.True(Get<EndOrb>("Orb").Go || Get<SpriteRenderer>("Orb").color.a > 0);
        p.Do("wait 3");
        var win = p.Show();
        Assert.Contains("GameWinEngText: You won!", win);
        Assert.Contains("GameWinEngScore: " + Db.Scores(Db.HiScore), win);
        Assert.Equal(1, Get<SpriteRenderer>("Orb").color.a);
        p.Do("press Space", "wait 0.2");
        var menu = p.Show();
        Assert.Contains("NewGame: New Game", menu);
        Assert.DoesNotContain("You won", menu);
        Assert.Contains("PartOrbD=1", File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void J25_AnOrbPieceFadesInWithTheCaptionsClearedThenTheKeyGoesOn()
    {
        var p = Level(6);
        p.Steps("RightArrow", 3);
        p.Do("wait 5.5");
        var piece = Get<SpriteRenderer>("OrbPart1");
        Assert.True(Db.PartOrbVisible);
        // Partway through the fade, alpha is strictly between 0 and 1 and the NameL caption is
        // blank, while the screen already names level 07.
        Assert.True(piece.color.a > 0 && piece.color.a < 1);
        Assert.Equal("", Text("NameL"));
        Assert.Contains("NameLevel: 07", p.Show());
        // Space during the fade still leaves the level. One second later the piece is fully shown,
        // and the captions and the prompt are restored.
        p.Do("press Space", "wait 0.1");
        Assert.Null(GameObject.Find("Level"));
        p.Do("wait 1");
        Assert.Equal(1, piece.color.a);
        Assert.False(Db.PartOrbVisible);
        Assert.Equal("Level", Text("NameL"));
        Assert.Equal("Press any key", Text("Press any key_S"));
        p.Do("press Space", "wait 0.5");
        Assert.Contains("Level_Text: 07", p.Show());
    }

    [Fact]
    public void J25_ARestoredPieceStillLetsTheKeyGoOn()
    {
        var p = Level(6, "PartOrbD=1");
        // With PartOrbD=1 saved, the piece's PartOrb starts disabled, yet the piece must still
        // show fully and the key must still start level 07.
        Assert.False(Get<PartOrb>("OrbPart1").enabled);
        p.Steps("RightArrow", 3);
        p.Do("wait 7");
        Assert.False(Db.PartOrbVisible);
        Assert.Equal(1, Get<SpriteRenderer>("OrbPart1").color.a);
        Assert.Equal("Level", Text("NameL"));
        p.Do("press Space", "wait 0.5");
        Assert.Contains("Level_Text: 07", p.Show());
    }
}
