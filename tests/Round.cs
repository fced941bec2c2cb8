/*
 * Checks the battle round as a whole by pressing StartTurn and reading the HP, state, log, linggan
 * and turn labels afterwards. The constructor runs Fight, so each test begins after the party is
 * loaded and one round has been played, with turn_number at 2. HeroAgainst11And12 narrows the
 * field to a controlled duel by putting every other unit at 0 HP, so that damage and log lines
 * come from known actors. Later tests cover round-end effects, a win, a loss and auto battle
 * timing, and RandomizeMonster under fixed Random seeds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The battle round (zhandouxijie through StartTurn), its round end and the fight's end.
public class Round : Scene
{
    /// <summary>
    /// The click that runs one round; tests add it to a script or play it on its own.
    /// </summary>
    const string Turn = "click kaishizhandou StartTurn";

    public Round() { Fight(); }

    // Leaves hero 1 (plain attacks on 11) against monsters 11 and 12, the others fallen.
    static void HeroAgainst11And12()
    {
        // A unit at 0 HP counts as fallen, so only units 1, 11 and 12 take part.
        for (int i = 2; i <= 10; i++) Hp(i, 0);
        for (int i = 13; i <= 20; i++) Hp(i, 0);
        foreach (int i in new[] { 1, 11, 12 })
        {
            T("zhandoudanwei" + i + "/jineng").text = "普通攻击1";
            T("zhandoudanwei" + i + "/HP/max_HP").text = "/5000";
            // Equal HP of 4000 out of 5000 with plain attacks only keeps skill effects out and
            // leaves room below max.
            Hp(i, 4000);
        }
        T("zhandoudanwei1/caozuo").text = "普通攻击1 11";
    }

    [Fact]
    public void ARound()
    {
        HeroAgainst11And12();
        // Monster 12 falls as well, which leaves a one-on-one.
        Hp(12, 0);
        // Monster 11 is faster: it acts first and the hero's hit on it is the last one shown.
        T("zhandoudanwei11/shuxing").text = "5000,100,100,100,50,50,100,1";
        Play(Turn);
        // The damage label holds the hit the monster took, so its current HP must be exactly 4000
        // less that amount.
        Assert.Equal(4000 - N("zhandoudanwei11/damage"), N("zhandoudanwei11/HP/dangqian_HP"));
        Assert.True(Program.Path("zhandoudanwei11/damage").activeSelf);
        // The hero took some damage but survived.
        Assert.InRange(N("zhandoudanwei1/HP/dangqian_HP"), 1, 3999);
        string name = T("zhandoudanwei11/zhandoudanwei_name").text;
        Assert.Equal("第2回合\n" + name + "使用普通攻击：1个单位受到伤害，0个单位恢复生命，0个单位恢复魔法\n李逍遥使用普通攻击：1个单位受到伤害，0个单位恢复生命，0个单位恢复魔法\n",
            T("Canvas/zhandoujiemian/xinxi/xinxineirong").text);
        // The round moves turn_number from 2 to 3 and puts batting back to 0 once it ends.
        Assert.Equal("3", T("turn_number").text);
        Assert.Equal("0", T("batting").text);
    }

    [Fact]
    public void RoundEndStatesTalentsAndInspiration()
    {
        HeroAgainst11And12();
        // Monster 11 at 1 HP falls this round, which triggers the linggan gain for a fallen
        // monster.
        Hp(11, 1);
        T("zhandoudanwei1/jineng").text = "普通攻击1,狂意";
        T("zhandoudanwei1/state").text = "罗汉3";
        T("zhandoudanwei12/jineng").text = "普通攻击1,自愈5,冥思5,均衡5";
        // Timed states drop by one at the round's end: 罗汉3 becomes 罗汉2, 罗汉1 disappears and 明王3
        // becomes 明王2, while 灼烧20 and 固甲9 stay as they are.
        T("zhandoudanwei12/state").text = "罗汉1 明王3 灼烧20 固甲9";
        Hp(12, 3000);
        T("zhandoudanwei12/MP/max_MP").text = "/1000";
        T("zhandoudanwei12/MP/dangqian_MP").text = "100";
        T("linggan").text = "0";
        T("linggan_rate").text = "3";
        Play(Turn);
        Assert.Equal("0", T("zhandoudanwei11/HP/dangqian_HP").text);
        Assert.Equal("罗汉2", T("zhandoudanwei1/state").text);
        Assert.Equal("明王2 灼烧20 固甲9", T("zhandoudanwei12/state").text);
        // 3000 - 20 burnt + 5% (自愈5) + 3% (均衡5) of 5000
        Assert.Equal("3380", T("zhandoudanwei12/HP/dangqian_HP").text);
        // The slider holds HP as a whole percentage of max: 3380 / 5000 is 67.6, and the fraction
        // is dropped.
        Assert.Equal(67, Program.Path("zhandoudanwei12/HP/life_value").GetComponent<UnityEngine.UI.Slider>().value);
        // 100 + 5% (冥思5) + 3% (均衡5) of 1000
        Assert.Equal("180", T("zhandoudanwei12/MP/dangqian_MP").text);
        // The fallen monster adds linggan_number() (1 + 3 狂意 for each of heroes 2-5), the round end the rate.
        Assert.Equal("16", T("linggan").text);
    }

    [Fact]
    public void AWonFight()
    {
        // Every monster but 11 is down and 11 has 1 HP, so the heroes win this round.
        for (int i = 12; i <= 20; i++) Hp(i, 0);
        Hp(11, 1);
        // The reward list sets what the win pays: 100 金钱 and 100 经验 are shown and credited as
        // 1000, while 魔石 and 装备 keep their counts.
        T("zhandoubunus").text = "金钱 100\n经验 100\n魔石 3\n装备 1 青锋剑 武器";
        Play(Turn);
        Saveplayer save = Save();
        Assert.Equal(2000, save.money);
        Assert.All(save.player_experience, e => Assert.Equal(1000, e));
        // Items are stored as name#count, and the equipment entry moves its count 1 into the
        // suffix.
        Assert.Equal(new[] { "魔石#5", "装备 青锋剑 武器#1" }, save.wupin);
        Assert.Equal("你获得了战斗的胜利！\n金钱 1000\n经验 1000\n魔石 3\n装备 1\n", T("Canvas/zhandoujiemian/bunusinformation").text);
        Assert.True(Program.Path("Canvas/zhandoujiemian/bunusinformation").activeSelf);
        // After the win a new monster party is generated with all of them alive, turn_number goes
        // back to 1 and linggan back to 15.
        Assert.EndsWith("魔灵", T("zhandoudanwei13/zhandoudanwei_name").text);
        Assert.Contains("雷霆万钧10", T("zhandoudanwei13/jineng").text);
        for (int i = 11; i <= 20; i++) Assert.True(N("zhandoudanwei" + i + "/HP/dangqian_HP") > 0);
        Assert.Equal("1", T("turn_number").text);
        Assert.Equal("15", T("linggan").text);
    }

    [Fact]
    public void ALostFightOfType2ResetsTheLevel()
    {
        // Starting at level 12 lets the reset to 10 show as a change.
        Play("set zhandou_type 2\nset zhandou_level 12");
        string monster = T("zhandoudanwei11/zhandoudanwei_name").text;
        // Heroes at 1 HP against monsters at 9000 make the heroes fall this round.
        for (int i = 1; i <= 8; i++) Hp(i, 1);
        for (int i = 11; i <= 20; i++)
        {
            T("zhandoudanwei" + i + "/jineng").text = "普通攻击1";
            Hp(i, 9000);
        }
        Play(Turn);
        Assert.Equal("你被团灭了,回去练练再来吧！\n", T("Canvas/zhandoujiemian/xinxi/xinxineirong").text);
        Assert.Equal("10", T("zhandou_level").text);
        // The party is restored to full HP, the same monster set is kept and the turn counter
        // returns to 1.
        Assert.Equal("2400", T("zhandoudanwei1/HP/dangqian_HP").text);
        Assert.Equal("1", T("turn_number").text);
        Assert.Equal(monster, T("zhandoudanwei11/zhandoudanwei_name").text);
        Assert.True(N("zhandoudanwei11/HP/dangqian_HP") > 0);
    }

    [Fact]
    public void AutoBattleRunsTheNextRoundAfterASecond()
    {
        // Auto battle is switched on before the round, so another round follows without a click.
        Play("click zhandoujiemian zidongzhandou\n" + Turn);
        Assert.Equal("3", T("turn_number").text);
        // Nine frames of 0.1 s are not enough; the tenth, at one second, runs the next round and
        // raises the counter to 4.
        Host.Wait(0.9);
        Assert.Equal("3", T("turn_number").text);
        Host.Wait(0.1);
        Assert.Equal("4", T("turn_number").text);
        // Turning auto off still lets exactly one more round run within the next two seconds.
        Play("click zhandoujiemian zidongzhandou\nwait 2");
        Assert.Equal("5", T("turn_number").text);
    }

    [Fact]
    public void RandomizeMonsterMakesAFightOnlyForType1()
    {
        zhandou z = Unit(1);
        // A type other than 1 must leave the monster text alone; x shows whether it was touched.
        T("monster").text = "x";
        T("zhandou_type").text = "3";
        z.RandomizeMonster();
        Assert.Equal("x", T("monster").text);
        T("zhandou_type").text = "1";
        string[] bunus = { "金钱 100\n经验 100\n魔石 3", "金钱 200\n经验 200\n魔石 5", "金钱 500\n经验 500\n魔石 10" };
        var tiers = new System.Collections.Generic.HashSet<string>();
        // Sixty fixed seeds make each draw repeatable; each must give one of three tiers, with a
        // first record ending #3#3 and a reward that matches the tier.
        for (int seed = 0; seed < 60; seed++)
        {
            UnityEngine.Random.InitState(seed);
            z.RandomizeMonster();
            string[] records = T("monster").text.Split('\n');
            int tier = System.Array.IndexOf(new[] { "百年魔灵", "千年魔灵", "万年魔灵" }, records[0].Split('#')[0]);
            Assert.True(tier >= 0);
            Assert.EndsWith("#3#3", records[0]);
            Assert.Equal(bunus[tier], T("zhandoubunus").text);
            // The nine other records carry fourth fields 1, 2 and 4 to 10, in that order, skipping
            // 3.
            Assert.Equal(new[] { 1, 2, 4, 5, 6, 7, 8, 9, 10 }, records.Skip(1).Select(r => int.Parse(r.Split('#')[3])));
            tiers.Add(records[0].Split('#')[0]);
        }
        // All three tiers must come up across the seeds.
        Assert.Equal(3, tiers.Count);
    }
}
