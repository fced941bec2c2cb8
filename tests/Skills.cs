/*
 * Casts single skills through jineng_damage with the caster's order text set directly, then checks
 * costs, rolled amounts, colours and state tags. The constructor plays one fight, blanks every
 * unit's damage, heal and manaheal labels and sets the monsters to 500 HP, so any label that is
 * non-empty afterwards was written by the cast under test. Cast reads a cost label before and
 * after the cast, and Rolled allows for the random spread of each amount.
 */
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The skill effects, through jineng_damage with a unit whose order names the skill.
public class Skills : Scene
{
    public Skills()
    {
        Fight();
        for (int i = 1; i <= 20; i++)
        {
            foreach (string text in new[] { "damage", "heal", "manaheal" }) T("zhandoudanwei" + i + "/" + text).text = "";
            if (i > 10) Hp(i, 500);
        }
    }

    // Cast by hero n with the given order; returns what it cost from the label.
    static int Cast(int n, string order, string cost)
    {
        T("zhandoudanwei" + n + "/caozuo").text = order;
        int before = N(cost);
        // jineng_damage must return 0 for every cast here.
        Assert.Equal(0, Unit(n).jineng_damage(n));
        return before - N(cost);
    }

    // An amount after shanghaijieguo's 0.9-1.1 roll, with 仁心's 5% on heals.
    static void Rolled(double amount, string path, double bonus = 1)
    {
        // The bounds are truncated and widened by 1 to absorb rounding, e.g. 1.3 × 270 × 1.05 =
        // 368.55 allows 330 to 406.
        Assert.InRange(N(path), (int)(amount * 0.9 * bonus) - 1, (int)(amount * 1.1 * bonus) + 1);
    }

    [Fact]
    public void Heal()
    {
        // 推拿5 costs 10 MP, turns the heal label green and shows its name on the cast label without
        // the level.
        Assert.Equal(10, Cast(2, "推拿5 1", "zhandoudanwei2/MP/dangqian_MP"));
        Rolled(1.3 * (260 + 10), "zhandoudanwei1/heal", 1.05);
        Assert.Equal(new Color(0, 1, 0, 1), T("zhandoudanwei1/heal").color);
        Assert.Equal("推拿", T("zhandoudanwei2/shifabeijing/shifa").text);
    }

    [Fact]
    public void GroupHealSkipsTheFallen()
    {
        // With unit 4 fallen, the group heal from target 3 covers five living allies, 3 and 5 to
        // 8, and skips 4.
        Hp(4, 0);
        Assert.Equal(10, Cast(2, "春风化雨5 3", "zhandoudanwei2/MP/dangqian_MP"));
        foreach (int i in new[] { 3, 5, 6, 7, 8 }) Rolled(0.55 * 265, "zhandoudanwei" + i + "/heal", 1.05);
        foreach (int i in new[] { 1, 2, 4, 9, 10 }) Assert.Equal("", T("zhandoudanwei" + i + "/heal").text);
    }

    [Fact]
    public void ManaRestore()
    {
        // 醒神 is paid in HP, 30 here, and its restore shows in blue on the manaheal label.
        Assert.Equal(30, Cast(2, "醒神5 5", "zhandoudanwei2/HP/dangqian_HP"));
        Rolled(50, "zhandoudanwei5/manaheal", 1.05);
        Assert.Equal(new Color(0, 0, 1, 1), T("zhandoudanwei5/manaheal").color);
    }

    [Fact]
    public void BuffDoesNotStack()
    {
        // The fifth shuxing field is read before the buff so the raise can be checked against it.
        int wufang = int.Parse(T("zhandoudanwei3/shuxing").text.Split(',')[4]);
        Assert.Equal(10, Cast(1, "金身决5 3", "zhandoudanwei1/MP/dangqian_MP"));
        string state = T("zhandoudanwei3/state").text;
        Assert.StartsWith(" 金身决", state);
        // The tag is a space, three characters of name and then the amount, so Substring(4) leaves
        // only the number.
        int amount = int.Parse(state.Substring(4));
        Assert.InRange(amount, 22, 27);
        Assert.Equal(wufang + amount, int.Parse(T("zhandoudanwei3/shuxing").text.Split(',')[4]));
        // A second cast at 3 leaves unit 3's tag unchanged, and unit 4 carries the buff
        // afterwards.
        Assert.Equal(10, Cast(1, "金身决5 3", "zhandoudanwei1/MP/dangqian_MP"));
        Assert.Equal(state, T("zhandoudanwei3/state").text);
        Assert.StartsWith(" 金身决", T("zhandoudanwei4/state").text);
    }

    [Fact]
    public void ReviveOfAFallenAlly()
    {
        // 回魂咒 is paid from linggan, 3 per cast, and is charged even when there is no fallen ally
        // to revive.
        T("linggan").text = "10";
        Assert.Equal(3, Cast(4, "回魂咒5 9", "linggan"));
        for (int i = 1; i <= 10; i++) Assert.Equal("", T("zhandoudanwei" + i + "/heal").text);
        Hp(3, 0);
        Assert.Equal(3, Cast(4, "回魂咒5 9", "linggan"));
        // Unit 3 comes back with a quarter of 2200.
        Rolled(0.25 * 2200, "zhandoudanwei3/heal", 1.05);
    }

    [Fact]
    public void MagicHit()
    {
        int fafang = int.Parse(T("zhandoudanwei11/shuxing").text.Split(',')[5]);
        // The hit is reduced by the target's sixth shuxing field, read beforehand.
        Assert.Equal(15, Cast(4, "碎心决5 11", "zhandoudanwei4/MP/dangqian_MP"));
        Rolled(1.5 * (280 + 25 - fafang), "zhandoudanwei11/damage");
        Assert.Equal("碎心决", T("zhandoudanwei4/shifabeijing/shifa").text);
    }

    // 血祭 on a target with magic defence 200: (280 + (5 + 50) × 0.001 × 1900 − 200) × 1.5.
    [Fact]
    public void BloodSacrificeTakesDefenceOnce()
    {
        T("zhandoudanwei11/shuxing").text = "875,584,100,0,8,200,37,20";
        T("zhandoudanwei4/jineng").text += ",血祭5";
        Assert.Equal(190, Cast(4, "血祭5 11", "zhandoudanwei4/HP/dangqian_HP"));
        Rolled(1.5 * (280 + 0.055 * 1900 - 200), "zhandoudanwei11/damage");
    }

    // 固甲 and 鼓舞 aimed at a fallen ally walk on from it, and end when every living ally has the tag.
    [Fact]
    public async Task ArmorAndInspireOnAFallenAlly()
    {
        Hp(3, 0);
        foreach (int i in new[] { 1, 2, 4, 5, 6, 7, 8 }) T("zhandoudanwei" + i + "/state").text = " 固甲9 鼓舞9";
        T("zhandoudanwei8/state").text = "";
        // The casts run on a worker task with a ten-second limit, so a walk that never ends fails
        // the test instead of hanging it.
        Task cast = Task.Run(() =>
        {
            Cast(4, "固甲5 3", "zhandoudanwei4/MP/dangqian_MP");
            // Unit 8, the only living ally without tags, receives 固甲.
            Assert.StartsWith(" 固甲", T("zhandoudanwei8/state").text);
            T("zhandoudanwei8/state").text = " 固甲9 鼓舞9";
            // Once every living ally has both tags, further casts must still end and change
            // nothing.
            Cast(4, "固甲5 3", "zhandoudanwei4/MP/dangqian_MP");
            Cast(7, "鼓舞5 3", "zhandoudanwei7/MP/dangqian_MP");
        });
        Assert.Same(cast, await Task.WhenAny(cast, Task.Delay(10000)));
        await cast;
        foreach (int i in new[] { 1, 2, 4, 5, 6, 7, 8 }) Assert.Equal(" 固甲9 鼓舞9", T("zhandoudanwei" + i + "/state").text);
    }

    [Fact]
    public void AreaHitOnFiveLivingEnemies()
    {
        Hp(12, 0);
        T("linggan").text = "3";
        // 雷暴术 costs 1 linggan and hits five living enemies from 11 onward, skipping the fallen 12.
        Assert.Equal(1, Cast(5, "雷暴术5 11", "linggan"));
        foreach (int i in new[] { 11, 13, 14, 15, 16 })
            Rolled(0.9 * (320 + 10 - int.Parse(T("zhandoudanwei" + i + "/shuxing").text.Split(',')[5])), "zhandoudanwei" + i + "/damage");
        foreach (int i in new[] { 12, 17, 18, 19, 20 }) Assert.Equal("", T("zhandoudanwei" + i + "/damage").text);
    }

    [Fact]
    public void ShortOfTheCostFallsBackToAttack()
    {
        // 14 MP is one short of 碎心决's cost of 15.
        T("zhandoudanwei4/MP/dangqian_MP").text = "14";
        Assert.Equal(0, Cast(4, "碎心决5 11", "zhandoudanwei4/MP/dangqian_MP"));
        Assert.Equal("普通攻击", T("zhandoudanwei4/shifabeijing/shifa").text);
        // No MP is spent, and the plain attack still deals damage.
        Assert.NotEqual("", T("zhandoudanwei11/damage").text);
    }
}
