/*
 * Implements the support and spell skills used in a battle round. Every skill first pays a cost:
 * the caster's MP through koujian_MP, the caster's HP through koujian_HP, or the shared
 * inspiration through koujian_LG. It then writes numbers into target labels instead of changing HP
 * directly. Heals and mana restores go through zhiliao into heal or manaheal labels, buffs go
 * through zengyi into the state text and a stat field, revives go through fuhuo, and spell damage
 * goes into damage labels; the round's jiesuan applies all of these afterwards. The skill level
 * comes from the caster's caozuo order through jineng_dengji, and multi-target skills walk the ten
 * slots of one side as a ring through huan.
 */
using UnityEngine;
using UnityEngine.UI;

//辅助与法术技能
public partial class zhandou : MonoBehaviour
{
    //春风化雨：治疗至多5个存活的友方单位
    private void chunfenghuayu(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        int times = jineng_dengji(n);
        // The cost is truncated; at level 4 with consume_MP 1.5 it is (int)12 = 12 MP.
        koujian_MP(n, (int)(2 * times * consume_MP));
        // Heals up to five living units, walking the ring from the chosen target.
        qunti_zhiliao(chunfeng_liang(times, ziji_level, n), n, enemy_num, 5);
    }
    //推拿
    private void tuina(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        int times = jineng_dengji(n);
        koujian_MP(n, (int)(2 * times * consume_MP));
        int fagong = int.Parse(danwei<Text>(n, "shuxing").text.Split(',')[3]);
        // With field 3 at 100, level 10 and ziji_level 20: 1.4 × (100 + 15 × 20 × 0.1) = 1.4 × 130
        // = 182.
        zhiliao(n, enemy_num, (int)((1.2 + 0.02 * times) * (fagong + (times + 5) * ziji_level * 0.1)), "heal");
    }
    //舍生取义：以自身一半生命治疗目标
    private void sheshengquyi(float consume_HP, int ziji_level, int n, int enemy_num)
    {
        int times = jineng_dengji(n);
        // Half of the current HP, scaled by consume_HP. With 200 HP and consume 1 the cost is 100,
        // and at level 4 the heal is (int)(100 × 1.2) = 120.
        int cost = (int)(int.Parse(danwei<Text>(n, "HP/dangqian_HP").text) * 0.5 * consume_HP);
        koujian_HP(n, cost);
        zhiliao(n, enemy_num, (int)(cost * (1 + 0.05 * times)), "heal");
    }
    //碎心决：单体法术伤害
    private void suixinjue(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        Text ziji_shuxing = danwei<Text>(n, "shuxing");
        Text ziji_jineng = danwei<Text>(n, "jineng");
        Text damage = danwei<Text>(enemy_num, "damage");
        Text enemy_shuxing = danwei<Text>(enemy_num, "shuxing");
        int times = jineng_dengji(n);
        koujian_MP(n, (int)(3 * times * consume_MP));
        damage.color = new Color(1f, 0f, 0f, 1f);
        // The caster's field 3 plus 5 per level, minus the target's field 5. For example, 120 + 20
        // − 100 = 40 gives 60 damage. A gap of 0 or less gives a base of 1.
        int cha = int.Parse(ziji_shuxing.text.Split(',')[3]) + 5 * times - int.Parse(enemy_shuxing.text.Split(',')[5]);
        int shanghai = cha > 0 ? (int)(1.5 * cha) : 1;
        shanghai = shanghaijieguo(1, shanghai, ziji_shuxing.text, ziji_jineng.text, n, enemy_num);
        shanghai = shanghai < 1 ? 1 : shanghai;
        damage.text = shanghai + "";
    }
    //金身决
    private void jinshenjue(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        int times = jineng_dengji(n);
        koujian_MP(n, (int)(2 * times * consume_MP));
        // Integer division. With ziji_level 30 at level 4 the buff is 30 × 24 / 10 = 72, added to
        // field 4; 定心决 adds to field 5 instead.
        zengyi(n, enemy_num, ziji_level * (times + 20) / 10, "金身决", 4);
    }
    //定心决
    private void dingxinjue(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        int times = jineng_dengji(n);
        koujian_MP(n, (int)(2 * times * consume_MP));
        zengyi(n, enemy_num, ziji_level * (times + 20) / 10, "定心决", 5);
    }
    //清晰术：以生命为目标恢复魔法
    private void qingxishu(float consume_HP, int ziji_level, int n, int enemy_num)
    {
        int times = jineng_dengji(n);
        koujian_HP(n, (int)(3 * times * consume_HP));
        zhiliao(n, enemy_num, (int)((times + 5) * ziji_level * 0.2), "manaheal");
    }
    //桃园结义：治疗本方全部存活单位
    private void taoyuanjieyi(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        koujian_LG(5 * consume_LG);
        // Starts at the first slot of the caster's side, 1 or 11. The limit of 10 covers every
        // living unit of that side.
        qunti_zhiliao(chunfeng_liang(jineng_dengji(n), ziji_level, n), n, n <= 10 ? 1 : 11, 10);
    }
    //回魂咒
    private void huihunzhou(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        koujian_LG(3 * consume_LG);
        // The revive heal is a share of the maximum HP; at level 10 that share is 0.3.
        fuhuo(n, enemy_num, 0.2 + 0.01 * jineng_dengji(n));
    }
    //铸甲
    private void zhujia(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        koujian_LG(5 * consume_LG);
        zengyi(n, enemy_num, ziji_level * (jineng_dengji(n) + 20) / 10, "铸甲", 4);
    }
    //宁心
    private void ningxin(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        koujian_LG(5 * consume_LG);
        zengyi(n, enemy_num, ziji_level * (jineng_dengji(n) + 20) / 10, "宁心", 5);
    }
    //打磨
    private void damo(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        koujian_LG(5 * consume_LG);
        // Half the base of 铸甲; with ziji_level 30 at level 0 it is 30 × 20 / 20 = 30, added to
        // field 2.
        zengyi(n, enemy_num, ziji_level * (jineng_dengji(n) + 20) / 20, "打磨", 2);
    }
    //修心
    private void xiuxin(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        koujian_LG(5 * consume_LG);
        zengyi(n, enemy_num, ziji_level * (jineng_dengji(n) + 20) / 20, "修心", 3);
    }
    //雷暴术：同横扫千军，但为法术伤害
    private void leibaoshu(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        Text ziji_shuxing = danwei<Text>(n, "shuxing");
        Text ziji_jineng = danwei<Text>(n, "jineng");
        koujian_LG(1 * consume_LG);
        int jici = 0;
        // Hits up to five living enemies from the target onward. It adds ziji_level rather than 5
        // per level, and scales the gap by 0.9.
        for (int k = 0; k < 10 && jici < 5; k++)
        {
            int enemy = huan(enemy_num, k);
            if (int.Parse(danwei<Text>(enemy, "HP/dangqian_HP").text) <= 0)
            {
                continue;
            }//跳过死亡单位
            Text damage = danwei<Text>(enemy, "damage");
            Text enemy_shuxing = danwei<Text>(enemy, "shuxing");
            damage.color = new Color(1f, 0f, 0f, 1f);
            int cha = int.Parse(ziji_shuxing.text.Split(',')[3]) + ziji_level - int.Parse(enemy_shuxing.text.Split(',')[5]);
            int shanghai = cha > 0 ? (int)(0.9 * cha) : 1;
            shanghai = shanghaijieguo(1, shanghai, ziji_shuxing.text, ziji_jineng.text, n, enemy);
            shanghai = shanghai < 1 ? 1 : shanghai;
            damage.text = shanghai + "";
            jici++;
        }
    }
    //唤醒
    private void huanxing(float consume_HP, int ziji_level, int n, int enemy_num)
    {
        // Costs HP scaled by ziji_level and revives with (level + 5)% of the maximum HP.
        koujian_HP(n, (int)(10 * ziji_level * consume_HP));
        fuhuo(n, enemy_num, (jineng_dengji(n) + 5) * 0.01);
    }
    //醒神
    private void xingshen(float consume_HP, int ziji_level, int n, int enemy_num)
    {
        koujian_HP(n, (int)(3 * ziji_level * consume_HP));
        zhiliao(n, enemy_num, (int)((jineng_dengji(n) + 5) * ziji_level * 0.5), "manaheal");
    }
    //包扎：消耗等级点魔法
    private void baoza(float consume_HP, int ziji_level, int n, int enemy_num)
    {
        // Costs MP equal to ziji_level.
        koujian_MP(n, ziji_level);
        int fagong = int.Parse(danwei<Text>(n, "shuxing").text.Split(',')[3]);
        zhiliao(n, enemy_num, (int)(fagong * 0.5 + 2 * ziji_level), "heal");
    }

    /// <summary>
    /// The skill level: the digits of the first word of unit n's order.
    /// </summary>
    int jineng_dengji(int n)
    {
        // For an order of "春风化雨3 12" this reads "3". A first word without digits makes int.Parse
        // throw.
        return int.Parse(getnumber(danwei<Text>(n, "caozuo").text.Split(' ')[0]));
    }
    /// <summary>
    /// The k-th slot of the ring walk on target's side (1-10 or 11-20), starting at target.
    /// </summary>
    int huan(int target, int k)
    {
        int di = target <= 10 ? 1 : 11;
        // Wraps around within the side. For target 14 and k = 8: 11 + (3 + 8) % 10 = 12. Over k =
        // 0..9 each slot of the side comes up exactly once.
        return di + (target - di + k) % 10;
    }
    void koujian_MP(int n, int cost)
    {
        Text dangqian_MP = danwei<Text>(n, "MP/dangqian_MP");
        // Unlike xiugai this does not clamp, so the value is simply reduced by the cost.
        dangqian_MP.text = (int.Parse(dangqian_MP.text) - cost).ToString();
        danwei<Slider>(n, "MP/mana_value").value = (int)(float.Parse(dangqian_MP.text) / float.Parse(getnumber(danwei<Text>(n, "MP/max_MP").text)) * 100);
    }//减蓝
    void koujian_HP(int n, int cost)
    {
        Text dangqian_HP = danwei<Text>(n, "HP/dangqian_HP");
        dangqian_HP.text = (int.Parse(dangqian_HP.text) - cost).ToString();
        danwei<Slider>(n, "HP/life_value").value = (int)(float.Parse(dangqian_HP.text) / float.Parse(getnumber(danwei<Text>(n, "HP/max_HP").text)) * 100);
    }//减血
    void koujian_LG(float cost)
    {
        // Inspiration is one shared counter, not per unit.
        Text linggan = GameObject.Find("linggan").GetComponent<Text>();
        linggan.text = (int.Parse(linggan.text) - cost) + "";
    }//灵感减少
    /// <summary>
    /// 春风化雨 and 桃园结义 heal by (0.5 + 0.01·times)·(own field 3 + (times + 5)·level·0.05).
    /// </summary>
    int chunfeng_liang(int times, int ziji_level, int n)
    {
        int fagong = int.Parse(danwei<Text>(n, "shuxing").text.Split(',')[3]);
        // With field 3 at 100, level 5 and ziji_level 20: 0.55 × (100 + 10 × 20 × 0.05) = 0.55 ×
        // 110 = 60.5, truncated to 60.
        return (int)((0.5 + 0.01 * times) * (fagong + (times + 5) * ziji_level * 0.05));
    }
    /// <summary>
    /// Writes a heal ("heal", green) or mana restore ("manaheal", blue) of unit n on target, after
    /// shanghaijieguo with damage type 2; the round applies it.
    /// </summary>
    void zhiliao(int n, int target, int liang, string lei)
    {
        Text text = danwei<Text>(target, lei);
        liang = shanghaijieguo(2, liang, danwei<Text>(n, "shuxing").text, danwei<Text>(n, "jineng").text, n, target);
        // At least 1 is written, so a heal always shows.
        text.text = (liang < 1 ? 1 : liang) + "";
        text.color = lei == "heal" ? new Color(0, 1, 0, 1) : new Color(0, 0, 1, 1);
    }
    /// <summary>
    /// Heals up to zuiduo living units of start's side, walking the ring from start.
    /// </summary>
    void qunti_zhiliao(int liang, int n, int start, int zuiduo)
    {
        // At most one pass around the ring; dead units are skipped without using up a heal.
        for (int k = 0; k < 10 && zuiduo > 0; k++)
        {
            int target = huan(start, k);
            if (int.Parse(danwei<Text>(target, "HP/dangqian_HP").text) > 0)
            {
                zhiliao(n, target, liang, "heal");
                zuiduo--;
            }
        }
    }
    /// <summary>
    /// Buffs the first living unit from enemy_num on that is without the tag, as 固甲 does: the
    /// amount passes shanghaijieguo with damage type 3, is appended to its state as " tag" + amount
    /// and is added to its stat field.
    /// </summary>
    void zengyi(int n, int enemy_num, int jichu, string tag, int ziduan)
    {
        for (int k = 0; k < 10; k++)
        {
            int co = huan(enemy_num, k);
            Text state = danwei<Text>(co, "state");
            // Contains matches anywhere in the text, so an existing "金身决72" blocks a second 金身决 on
            // that unit. Dead units are passed over too.
            if (state.text.Contains(tag) || int.Parse(danwei<Text>(co, "HP/dangqian_HP").text) <= 0)
            {
                continue;
            }//防止重复添加buff 且角色是活着的
            int liang = shanghaijieguo(3, jichu, danwei<Text>(n, "shuxing").text, danwei<Text>(n, "jineng").text, n, co);
            liang = liang < 1 ? 1 : liang;
            // Appended with a leading space; an empty state becomes " 金身决72".
            state.text = state.text + " " + tag + liang;
            Text shuxing = danwei<Text>(co, "shuxing");
            string[] shuxing_temp = shuxing.text.Split(',');
            shuxing_temp[ziduan] = (int.Parse(shuxing_temp[ziduan]) + liang).ToString();
            shuxing.text = string.Join(",", shuxing_temp);
            break;
        }
    }
    /// <summary>
    /// Revives the first fallen unit (a name, HP &lt;= 0) of the caster's side, walking from
    /// enemy_num, with bili of its max HP as its heal.
    /// </summary>
    void fuhuo(int n, int enemy_num, double bili)
    {
        for (int k = 0; k < 10; k++)
        {
            int co = huan(enemy_num, k);
            // An empty name marks an unused slot, so only named fallen units can be revived.
            if (danwei<Text>(co, "zhandoudanwei_name").text != "" && int.Parse(danwei<Text>(co, "HP/dangqian_HP").text) <= 0)
            {
                // With max_HP "/300" and bili 0.3 the heal is 90; jiesuan adds it to the HP, which
                // is 0 or below.
                zhiliao(n, co, (int)(bili * int.Parse(getnumber(danwei<Text>(co, "HP/max_HP").text))), "heal");
                break;
            }
        }
    }
}
