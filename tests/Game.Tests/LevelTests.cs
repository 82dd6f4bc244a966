/*
 * Checks the rules inside a level on fixed layouts of levels 1 to 4: moving and digging, diamonds
 * and the exit, stones, grabbing, energy, hearts, water and fire, barriers, gravity reversal and
 * teleports. At turns a world position into a grid (row, column), with rows growing downward as y
 * goes negative. Tests step or wait, then compare At of the hero and Mark at chosen cells with the
 * numbers the layout should give. They also read HUD text and animation names from Show.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
    /// <summary>
    /// Rounding absorbs float drift: x 4.0001, y -2.9999 gives (3, 4). Halves round to even, so y
    /// -2.5 gives row 2.
    /// </summary>
    static (int row, int col) At(GameObject go) => ((int)Mathf.Round(-go.transform.position.y), (int)Mathf.Round(go.transform.position.x));

    [Fact]
    public void J10_ArrowsWasdAndAxesMoveDigAndWallsBlock()
    {
        var p = Level(1);
        Assert.Contains("##@.*", p.Show());
        // Every input kind is tried in turn: an arrow, the D and S letters, then each axis held
        // for 0.1 seconds and released.
        p.Steps("LeftArrow", 1);
        Assert.Equal((3, 2), At(Hero));
        p.Steps("D", 1);
        Assert.Equal((3, 3), At(Hero));
        p.Steps("S", 1);
        Assert.Equal((4, 3), At(Hero));
        // Another 0.2 seconds after the axis is zeroed lets the move finish, so each pulse moves
        // the hero one cell.
        p.Do("axis Horizontal 1", "wait 0.1", "axis Horizontal 0", "wait 0.2");
        Assert.Equal((4, 4), At(Hero));
        p.Do("axis Vertical -1", "wait 0.1", "axis Vertical 0", "wait 0.2");
        Assert.Equal((5, 4), At(Hero));
        // Cell (4,3), passed through on the way, reads 0 afterwards and the dig animation
        // EatGround_A is shown.
        Assert.Equal(0, Mark(4, 3));
        Assert.Contains("EatGround_A", p.Show());
    }

    [Fact]
    public void J11_DiamondsScoreCountAndTheLastOpensTheExit()
    {
        var p = Level(1);
        p.Steps("RightArrow", 2);
        var hud = p.Show();
        // One diamond gives a score of 10, and the counter goes from 04:01 to 04:04 when the last
        // of four is taken.
        Assert.Contains("Score_Text: 000010", hud);
        Assert.Contains("Diamond_Number: 04:01", hud);
        Assert.False(Get<LevelCreate>("LevelCreate").OpenGate);
        p.Steps("RightArrow", 15);
        hud = p.Show();
        Assert.Contains("Diamond_Number: 04:04", hud);
        Assert.Contains("LastDiamond", hud);
        Assert.True(Get<LevelCreate>("LevelCreate").OpenGate);
        p.Do("wait 1");
        // OpenGate is true at once, but the OpenGate animation only shows up a second later.
        Assert.Contains("OpenGate", p.Show());
    }

    [Fact]
    public void J12_StonesRollFallAndArePushed()
    {
        var p = Level(1);
        Assert.Equal(0, Mark(12, 10));
        Assert.Equal(5, Mark(13, 9));
        p.Steps("DownArrow", 3);
        p.Steps("RightArrow", 2);
        Assert.Equal((6, 4), At(Hero));
        // Three steps down and two right leave the hero at (6,4) with 5 pushed into (6,5) and
        // MoveStone_A shown.
        Assert.Equal(5, Mark(6, 5));
        Assert.Contains("MoveStone_A", p.Show());
        p.Steps("UpArrow", 3);
        Assert.Equal((3, 4), At(Hero));
        Assert.Equal(5, Mark(2, 4));
        p.Steps("RightArrow", 1);
        p.Do("wait 1.5");
        // One step right from (3,4) and 1.5 seconds let the 5 at (2,4) drop four rows to (6,4).
        Assert.Equal(0, Mark(2, 4));
        Assert.Equal(5, Mark(6, 4));
        Assert.Contains("Fall_Stone_A", p.Show());
        // A diamond that lands with the sound off leaves the count of landings at rest.
        var quiet = Level(1, "SoundOnD=0");
        quiet.Steps("DownArrow", 1);
        quiet.Steps("RightArrow", 2);
        quiet.Steps("LeftArrow", 1);
        quiet.Do("wait 1");
        Assert.Equal(4, Mark(4, 4));
        // Besides the 4 landing at (4,4), Db.NowFall must stay 0 with SoundOnD=0.
        Assert.Equal(0, Db.NowFall);
    }

    [Fact]
    public void J13_GrabWithoutMoving()
    {
        var p = Level(1);
        // Holding Space or LeftControl while pressing an arrow clears the neighbouring cell but
        // leaves the hero at (3,2).
        p.Do("hold Space", "press RightArrow", "release Space", "wait 0.3");
        Assert.Equal((3, 2), At(Hero));
        Assert.Equal(0, Mark(3, 3));
        p.Do("hold LeftControl", "press DownArrow", "release LeftControl", "wait 0.3");
        Assert.Equal((3, 2), At(Hero));
        Assert.Equal(0, Mark(4, 2));
    }

    [Fact]
    public void J14_EnergyDrainsAPickupRefillsAndRunningOutKills()
    {
        var p = Level(2);
        var energy = Get<Energy>("Energy");
        p.Do("wait 3");
        // After three seconds energy is below 182 and the bar reads 98%; two steps then raise the
        // score to 64 and refill energy above 183.
        Assert.True(energy.EnergyTime < 182);
        Assert.Contains("energy bar: 98%", p.Show());
        p.Steps("RightArrow", 2);
        Assert.Contains("Score_Text: 000064", p.Show());
        Assert.True(energy.EnergyTime > 183);
        // Setting both MyTime and EnergyTime to 0.2 makes energy run out within the next second,
        // which must remove the hero.
        energy.MyTime = energy.EnergyTime = 0.2f;
        p.Do("wait 1");
        Assert.Null(Hero);
        p.Do("wait 5");
        Assert.Contains("NameLife: 4", p.Show());
    }

    [Fact]
    public void J15_AHeartGivesALife()
    {
        var p = Level(2);
        p.Steps("RightArrow", 4);
        // Four steps right reach the heart; Life_Text and Db.Life must both read 6.
        Assert.Contains("Life_Text: 6", p.Show());
        Assert.Equal(6, Db.Life);
    }

    [Fact]
    public void J16_WaterIsPushedIntoGroundAndPutsOutFire()
    {
        var p = Level(2);
        p.Steps("RightArrow", 6);
        // Six steps put 9 at (3,9), and the seventh pushes it on to (3,10) with the hero following
        // into (3,9).
        Assert.Equal(9, Mark(3, 9));
        p.Steps("RightArrow", 1);
        Assert.Equal(9, Mark(3, 10));
        Assert.Equal((3, 9), At(Hero));
        p.Steps("RightArrow", 2);
        p.Do("wait 0.5");
        // Two more steps and half a second empty (3,12), show Par_A and raise the score to 164.
        Assert.Equal(0, Mark(3, 12));
        var shown = p.Show();
        Assert.Contains("Par_A", shown);
        Assert.Contains("Score_Text: 000164", shown);
    }

    [Fact]
    public void J17_AStoneOnFireBurnsAndFireKills()
    {
        var p = Level(2);
        p.Steps("DownArrow", 3);
        p.Steps("RightArrow", 17);
        Assert.Equal((6, 19), At(Hero));
        p.Steps("RightArrow", 1);
        p.Steps("LeftArrow", 1);
        p.Do("wait 1");
        // From (6,19), a step right and back lets (5,20) empty and (7,20) read 10 with Shipenie_A
        // shown; stepping right and down then removes the hero.
        Assert.Equal(0, Mark(5, 20));
        Assert.Equal(10, Mark(7, 20));
        Assert.Contains("Shipenie_A", p.Show());
        p.Steps("RightArrow", 1);
        p.Steps("DownArrow", 1);
        Assert.Null(Hero);
        p.Do("wait 4");
        Assert.Contains("NameLife: 4", p.Show());
    }

    [Fact]
    public void J18_BarriersBlockAndDrainUntilAStoneFallsOnTheSwitch()
    {
        var p = Level(3);
        p.Steps("DownArrow", 1);
        p.Steps("RightArrow", 12);
        Assert.Equal((4, 14), At(Hero));
        var energy = Get<Energy>("Energy");
        var before = energy.EnergyTime;
        p.Do("hold DownArrow", "wait 0.5", "release DownArrow", "wait 0.1");
        Assert.Equal((4, 14), At(Hero));
        // Pushing down for half a second against the barrier keeps the hero at (4,14) but costs
        // more than 3 units of energy.
        Assert.True(energy.EnergyTime < before - 3);
        // The bar keeps the width of the energy left: 19 units for 184.
        Assert.InRange(energy.transform.localScale.x - energy.EnergyTime * 19 / 184, -0.02f, 0.02f);
        // All 14 barriers remain until three steps left and one down let 1.5 seconds pass; then
        // none remain, Tumbler_A shows and the way to (6,12) is open.
        Assert.Equal(14, GameObject.FindGameObjectsWithTag("EnergyBarrier").Length);
        p.Steps("LeftArrow", 3);
        p.Steps("DownArrow", 1);
        p.Do("wait 1.5");
        Assert.Empty(GameObject.FindGameObjectsWithTag("EnergyBarrier"));
        Assert.Contains("Tumbler_A", p.Show());
        p.Steps("RightArrow", 1);
        p.Steps("DownArrow", 1);
        Assert.Equal((6, 12), At(Hero));
    }

    /// <summary>
    /// Runs once with sound on and once with it off, so the reversal must behave the same either
    /// way.
    /// </summary>
    [Theory]
    [InlineData("SoundOnD=1")]
    [InlineData("SoundOnD=0")]
    public void J19_GravityReverseLiftsThingsFor15Seconds(string sound)
    {
        var p = Level(3, sound);
        p.Steps("RightArrow", 2);
        // Two steps bring the score to 200. Five seconds later the 5 normally at (9,7) sits at
        // (5,7) and Grava_Text is not 00; after 15 more seconds it is back at (9,7).
        Assert.Contains("Score_Text: 000200", p.Show());
        p.Do("wait 5");
        Assert.DoesNotContain("Grava_Text: 00", p.Show());
        Assert.Equal(5, Mark(5, 7));
        Assert.Equal(0, Mark(9, 7));
        p.Do("wait 15");
        Assert.Contains("Grava_Text: 00", p.Show());
        Assert.Equal(5, Mark(9, 7));
    }

    [Fact]
    public void J20_ATeleportMovesTheHeroToItsPair()
    {
        var p = Level(4);
        Assert.Equal((4, 13), At(Hero));
        p.Steps("RightArrow", 3);
        p.Do("wait 2.5");
        // Three steps and 2.5 seconds move the hero from (4,13) to (20,5). Its name then becomes
        // Terrain plus row*32+col+1, here 20*32+5+1 = 646.
        Assert.Equal((20, 5), At(Hero));
        Assert.Equal("Terrain" + (20 * 32 + 5 + 1), Hero.name);
        Assert.False(Db.StopGame);
        Assert.Contains("Teleport_A", p.Show());
    }
}
