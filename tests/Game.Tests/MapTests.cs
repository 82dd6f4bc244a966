/*
 * Reads the eight layouts from MyMap's public fields Level1 to Level8 by reflection and maps each
 * raw value through LevPref, passing 1 as its second argument. For each map it checks the 22 by 32
 * size, the border, the counts of some codes and the cells coded 12; the codes seen over all maps
 * must then be exactly 0 to 14.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MapTests
{
    /// <summary>
    /// Expected 1-based numbers of the cells coded 12, per map; maps absent from this table must
    /// have none.
    /// </summary>
    static readonly Dictionary<int, int[]> Teleports = new Dictionary<int, int[]>
    {
        [4] = new[] { 646, 242, 461, 659, 667, 145, 175, 596 }, [5] = new[] { 368, 624 }, [7] = new[] { 69, 345 }, [8] = new[] { 486, 46, 671, 520, 41 },
    };

    [Fact]
    public void EveryMapHasOneHeroDiamondsAnExitASolidBorderAndItsTeleports()
    {
        var map = new MyMap();
        var create = new LevelCreate();
        var seen = new HashSet<int>();
        for (int n = 1; n <= 8; n++)
        {
            var rows = (int[][])typeof(MyMap).GetField("Level" + n).GetValue(map);
            Assert.Equal(22, rows.Length);
            Assert.All(rows, r => Assert.Equal(32, r.Length));
            var prefab = new int[22, 32];
            for (int i = 0; i < 22; i++)
                for (int j = 0; j < 32; j++)
                {
                    prefab[i, j] = create.LevPref(rows[i][j], 1);
                    seen.Add(prefab[i, j]);
                    if (i == 0 || i == 21 || j == 0 || j == 31) Assert.Equal(3, prefab[i, j]);
                }
            var all = prefab.Cast<int>().ToList();
            Assert.Equal(1, all.Count(p => p == 2));
            Assert.Contains(4, all);
            Assert.Contains(5, all);
            Assert.Equal(1, all.Count(p => p == 13));
            // Cells are numbered row by row from 1, so 69 is cell 68, which is row 2, column 4.
            var cells = Enumerable.Range(0, 22 * 32).Where(c => prefab[c / 32, c % 32] == 12).Select(c => c + 1).OrderBy(c => c);
            Assert.Equal((Teleports.TryGetValue(n, out var t) ? t : new int[0]).OrderBy(c => c), cells);
        }
        Assert.Equal(Enumerable.Range(0, 15), seen.OrderBy(p => p));
    }
}
