/*
 * Resolves four skills that hit several units in a row on one side of the battle field. Each skill
 * reads stats from Text components under GameObjects named "zhandoudanwei" plus a slot number, and
 * writes its results back to them. Every skill starts on slot enemy_num and builds a hit from the
 * caster's and the target's comma-separated attribute strings. The hit goes through
 * shanghaijieguo, is floored at 1 and is shown in red on the target's damage Text. The cursor then
 * steps around the same ten-slot side (1-10 or 11-20), skipping units whose HP text is 0 or less,
 * until the hit limit is reached or it comes back to enemy_num. The cost is paid once per cast
 * from the shared linggan counter, or per hit from the caster's MP.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using Random = UnityEngine.Random;

public partial class zhandou : MonoBehaviour
{
    //法术
    //横扫千军
    private void hengsaoqianjun(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        //为方便点
        Text ziji_shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        // Every lookup finds the caster's root object again by name, and GameObject.Find returns
        // only active objects. So a missing or inactive slot n throws in these chains before any
        // cost is paid.
        Text ziji_jineng = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
        Text ziji_MP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_maxMP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_MP_slider = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text ziji_pet_number = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text ziji_caozuo = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        Text enemy_HP = UnityEngine.GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();

        //灵感减少
        Text linggan = GameObject.Find("linggan").GetComponent<Text>();
        // The inspiration counter is charged once per cast, not per hit, and before any damage is
        // worked out. Because int minus float gives a float, the stored text can hold a fraction
        // when consume_LG is not whole.
        linggan.text = (int.Parse(linggan.text) - 1 * consume_LG) + "";

        //计算伤害值
        int shanghai = 0;
        // enemy is the moving cursor over target slots. enemy_num stays fixed as both the first
        // target and the stop marker for the wrap-around below.
        int enemy = enemy_num;

        // These two strings collect target names and damage numbers hit by hit, in matching order,
        // for the battle message.
        string to_enemy = ziji_name.text + "使用横扫千军攻击了";
        string to_ziji = "造成了";
        // At most five hits. The loop ends sooner when the cursor comes back to enemy_num, so each
        // slot is hit at most once and a side with fewer living units takes fewer hits.
        for (int i = 0; i < 5; ++i)
        {
            //damage是伤害值，shuxing是敌人的属性值,enemy_name是敌人战斗单位的名称
            Text damage = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("damage").gameObject.GetComponent<Text>();
            Text enemy_shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text enemy_name = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            damage.color = new Color(1f, 0f, 0f, 1f);
            // Caster field 2 plus ziji_level, minus target field 4. A positive gap is scaled by
            // 0.9 and truncated; otherwise the hit is 1. With field 2 = 100, level 10 and field 4
            // = 50, the gap is 60 and the hit is 54. The target string needs at least five fields,
            // or Split indexing throws.
            shanghai = ((int.Parse(ziji_shuxing.text.Split(',')[2]) + ziji_level) - int.Parse(enemy_shuxing.text.Split(',')[4]) > 0) ? ((int)(0.9 * ((int.Parse(ziji_shuxing.text.Split(',')[2]) + ziji_level) - int.Parse(enemy_shuxing.text.Split(',')[4]))))
                 : 1;


            // This skill passes 0 as the first argument where the other three pass 1, together
            // with both attribute strings, both slot numbers and the caster's skill text. The
            // return value replaces the computed hit.
            shanghai = shanghaijieguo(0, shanghai, ziji_shuxing.text, ziji_jineng.text, n, enemy);//通过得到的伤害值，看是否有状态的影响
            // The floor comes after shanghaijieguo, so whatever it returns, the shown damage is
            // never below 1.
            shanghai = shanghai < 1 ? 1 : shanghai;
            // This method writes only the damage Text, never the target's HP Text.
            damage.text = shanghai + "";

            //战斗信息显示
            to_enemy = to_enemy + enemy_name.text + " ";
            // This reads back the text just written, so the message records the floored value.
            to_ziji = to_ziji + damage.text + " ";

            // The side depends only on the starting slot. A start of 10 or less keeps every hit
            // within 1-10; anything higher keeps it within 11-20.
            if (enemy_num <= 10)  //战斗单位1-10选取，前1-10作为主角和宠物下的概率，11-20面向前排
            {
                // Steps with wrap-around over ten slots, for example 7 to 8 and 10 back to 1. The
                // first target, enemy_num, is hit without any HP check; only slots the cursor
                // steps into are tested.
                enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                // Skips slots whose HP parses to zero or less. HP must be a plain integer string,
                // or int.Parse throws.
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    // Coming back to the start means every other slot on this side is dead or
                    // already hit. The search stops here even if the start slot's own HP would
                    // fail the test.
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            else
            {
                // The same walk over 11-20: enemy + 1 > 20 sends 20 to 11, since 20 - 9 is 11.
                // Example: start 13 with 14 and 15 dead gives hits on 13, 16, 17, 18 and 19 when
                // those are alive.
                enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            // The cast ends here whether the while loop broke at enemy_num or the step landed on
            // it directly. With one living unit on the side, that unit takes a single hit.
            if (enemy == enemy_num)//结束循环
                break;

        }
    }

    //呼风唤雨
    private void hufenghuanyu(int ziji_level, int n, int enemy_num)
    {
        //为方便点
        Text ziji_shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
        Text ziji_MP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_maxMP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_MP_slider = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text ziji_pet_number = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text ziji_caozuo = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        Text enemy_HP = UnityEngine.GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();

        //计算伤害值
        int shanghai = 0;
        // times is the first space-separated token of the caster's caozuo text, passed through
        // getnumber and parsed. The parse throws if getnumber does not return an integer string.
        int times = int.Parse(getnumber(ziji_caozuo.text.Split(' ')[0]));
        int enemy = enemy_num;

        string to_enemy = ziji_name.text + "使用呼风唤雨攻击了";
        string to_ziji = "造成了";
        // Up to five hits, and the MP cost is paid inside the loop: ziji_level per hit, with no
        // floor at zero. A cast that stops after two targets pays twice. The slider is set to MP
        // over max MP times 100, truncated, so 45 of 120 gives 37.
        for (int i = 0; i < 5; ++i)
        {
            //MP更新
            ziji_MP.text = (int.Parse(ziji_MP.text) - ziji_level) + "";
            //ziji_MP_slider进度条
            ziji_MP_slider.value = (int)(float.Parse(ziji_MP.text) / float.Parse(getnumber(ziji_maxMP.text)) * 100);

            //damage是伤害值，shuxing是敌人的属性值,enemy_name是敌人战斗单位的名称
            Text damage = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("damage").gameObject.GetComponent<Text>();
            Text shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text enemy_name = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            damage.color = new Color(1f, 0f, 0f, 1f);
            // Caster field 3 plus (times + 5) * ziji_level * 0.05, minus target field 5, scaled by
            // 0.5 + times * 0.01. With times 5, level 20, field 3 = 80 and field 5 = 40, the bonus
            // is 10, the gap 50, the factor 0.55 and the hit 27. The target string needs six
            // fields.
            shanghai = ((int.Parse(ziji_shuxing.text.Split(',')[3]) + ((times + 5) * ziji_level * 0.05)) - int.Parse(shuxing.text.Split(',')[5]) > 0) ? ((int)((0.5 + times * 0.01) * (int.Parse(ziji_shuxing.text.Split(',')[3]) + ((times + 5) * ziji_level * 0.05)
                - int.Parse(shuxing.text.Split(',')[5]))))
                 : 1;

            // Passes 1 here, as leitingwanjun and fenmolieyan do.
            shanghai = shanghaijieguo(1, shanghai, ziji_shuxing.text, ziji_jineng.text, n, enemy);//通过得到的伤害值，看是否有状态的影响
            shanghai = shanghai < 1 ? 1 : shanghai;
            // Shown after the floor, so a gap of zero or less still displays 1.
            damage.text = shanghai + "";

            //战斗信息显示
            to_enemy = to_enemy + enemy_name.text + " ";
            to_ziji = to_ziji + damage.text + " ";
            // The side comes from the start slot, as in hengsaoqianjun.
            if (enemy_num <= 10)  //战斗单位1-10选取，前1-10作为主角和宠物下的概率，11-20面向前排
            {
                // Ten-slot wrap: 10 goes to 1, any other slot to the next one.
                enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                // A unit with HP 0 or less is passed over without being hit or paying MP, because
                // payment happens only at the top of the next loop pass.
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    // Going all the way around to the start ends the search, so the loop cannot
                    // spin forever on a side where every unit is dead.
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            else
            {
                // Wrap over 11-20, where 20 goes back to 11.
                enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            // Ends the cast once the cursor is back at the start. No further MP is charged,
            // because payment happens at the top of the next pass.
            if (enemy == enemy_num)//结束循环
                break;

        }
    }

    //雷霆万钧
    private void leitingwanjun(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        // 为方便点
        Text ziji_shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
        Text ziji_MP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_maxMP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_MP_slider = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text ziji_pet_number = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text ziji_caozuo = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        Text enemy_HP = UnityEngine.GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();

        //计算伤害值
        int shanghai = 0;
        // Same times source as hufenghuanyu. Here it scales both the MP cost and the bonus.
        int times = int.Parse(getnumber(ziji_caozuo.text.Split(' ')[0]));
        int enemy = enemy_num;

        string to_enemy = ziji_name.text + "使用雷霆万钧攻击了";
        string to_ziji = "造成了";
        // Up to five hits, each paying its MP before its damage.
        for (int i = 0; i < 5; ++i)
        {
            // The cost per hit is times * consume_MP, truncated after the subtraction. MP 100 with
            // times 3 and consume_MP 2.5 gives 92.5, stored as 92.
            ziji_MP.text = ((int)(int.Parse(ziji_MP.text) - times * consume_MP)) + "";
            //ziji_MP_slider进度条
            ziji_MP_slider.value = (int)(float.Parse(ziji_MP.text) / float.Parse(getnumber(ziji_maxMP.text)) * 100);


            //damage是伤害值，shuxing是敌人的属性值,enemy_name是敌人战斗单位的名称
            Text damage = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("damage").gameObject.GetComponent<Text>();
            Text shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text enemy_name = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            damage.color = new Color(1f, 0f, 0f, 1f);
          
            // Caster field 3 plus times * 3, minus target field 5, scaled by 0.9 - 0.1 * i, so the
            // factor falls from 0.9 on the first hit to 0.5 on the fifth. With field 3 = 80, times
            // 4 and field 5 = 42, the gap is 50: the first hit is 45, the second 40. i counts
            // hits, not slots, since skipped dead slots do not advance it.
            shanghai = ((int.Parse(ziji_shuxing.text.Split(',')[3]) + (times * 3)) - int.Parse(shuxing.text.Split(',')[5]) > 0) ? ((int)((0.9-0.1*i) * (int.Parse(ziji_shuxing.text.Split(',')[3]) + (times * 3)
                - int.Parse(shuxing.text.Split(',')[5]))))
                 : 1;

            // The falloff is applied before shanghaijieguo, which receives the already reduced
            // value.
            shanghai = shanghaijieguo(1, shanghai, ziji_shuxing.text, ziji_jineng.text, n, enemy);//通过得到的伤害值，看是否有状态的影响
            shanghai = shanghai < 1 ? 1 : shanghai;
            // A late hit whose scaled gap truncates to 0 still shows 1, because the floor comes
            // before this write.
            damage.text = shanghai + "";

            //战斗信息显示
            to_enemy = to_enemy + enemy_name.text + " ";
            to_ziji = to_ziji + damage.text + " ";
            // Side selection as in the skills above.
            if (enemy_num <= 10)  //战斗单位1-10选取，前1-10作为主角和宠物下的概率，11-20面向前排
            {
                // Ten-slot wrap within 1-10.
                enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                // Skips dead slots. The while condition parses the HP text of each slot the cursor
                // lands on.
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    // Back at the start slot, no living unit is left untouched on this side.
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            else
            {
                // Wrap within 11-20.
                enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            // Stops the cast, so fewer living targets also means less MP spent.
            if (enemy == enemy_num)//结束循环
                break;

        }
    }

    //焚魔烈焰
    private void fenmolieyan(int ziji_level, int n, int enemy_num)
    {
        //为方便点
        Text ziji_shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
        Text ziji_MP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_maxMP = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_MP_slider = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text ziji_pet_number = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text ziji_caozuo = UnityEngine.GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        Text enemy_HP = UnityEngine.GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();

        //计算伤害值
        int shanghai = 0;
        // times is read as in the other skills. Here it raises both the bonus and the scaling
        // factor.
        int times = int.Parse(getnumber(ziji_caozuo.text.Split(' ')[0]));
        int enemy = enemy_num;

        string to_enemy = ziji_name.text + "使用焚魔烈焰攻击了";
        string to_ziji = "造成了";
        // At most three hits, each first paying ziji_level MP.
        for (int i = 0; i < 3; ++i)
        {
            ziji_MP.text = (int.Parse(ziji_MP.text) - ziji_level) + "";
            //ziji_MP_slider进度条
            ziji_MP_slider.value = (int)(float.Parse(ziji_MP.text) / float.Parse(getnumber(ziji_maxMP.text)) * 100);

            //damage是伤害值，shuxing是敌人的属性值,enemy_name是敌人战斗单位的名称
            Text damage = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("damage").gameObject.GetComponent<Text>();
            Text shuxing = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text enemy_name = UnityEngine.GameObject.Find("zhandoudanwei" + enemy).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            // The target's state Text holds whitespace-separated status entries, read and
            // rewritten below.
            Text enemy_state = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("state").gameObject.GetComponent<Text>();
            damage.color = new Color(1f, 0f, 0f, 1f);
            // Caster field 3 plus (times + 5) * ziji_level * 0.07, minus target field 5, scaled by
            // 0.6 + times * 0.015. With times 10, level 20, field 3 = 100 and field 5 = 41, the
            // bonus is about 21, the gap about 80, the factor 0.75 and the hit 60.
            shanghai = ((int.Parse(ziji_shuxing.text.Split(',')[3]) + ((times + 5) * ziji_level * 0.07)) - int.Parse(shuxing.text.Split(',')[5]) > 0) ? ((int)(( 0.6 + times * 0.015) * (int.Parse(ziji_shuxing.text.Split(',')[3]) + ((times + 5) * ziji_level * 0.07)
                - int.Parse(shuxing.text.Split(',')[5]))))
                 : 1;

            shanghai = shanghaijieguo(1, shanghai, ziji_shuxing.text, ziji_jineng.text, n, enemy);//通过得到的伤害值，看是否有状态的影响
            shanghai = shanghai < 1 ? 1 : shanghai;
            damage.text = shanghai + "";
            // Burn stacks: an existing burn entry grows by a tenth of this hit, otherwise a new
            // one is added. Integer division means a hit under 10 adds 0.
            if (enemy_state.text.Contains("灼烧"))
            {
                // Split() with no arguments splits on whitespace. The array is taken once, so
                // rewriting the text inside the loop does not change what is iterated.
                foreach (string state in enemy_state.text.Split())
                {
                    if (state.Contains("灼烧"))
                    {
                        // For example, 灼烧3 with a hit of 45 becomes 灼烧7. Replace swaps every
                        // occurrence of that token in the whole text, and getnumber must return an
                        // integer string for it.
                        enemy_state.text = enemy_state.text.Replace(state, "灼烧" + (int.Parse(getnumber(state)) + shanghai / 10));
                    }
                }
            }
            else
            {
                // The leading space keeps the new entry separate, so the whitespace Split finds it
                // on a later hit.
                enemy_state.text += " 灼烧" + shanghai / 10;
            }

            //战斗信息显示
            to_enemy = to_enemy + enemy_name.text + " ";
            // The message shows the floored damage; the burn amount is not added to it.
            to_ziji = to_ziji + damage.text + " ";
            // Side selection as above.
            if (enemy_num <= 10)  //战斗单位1-10选取，前1-10作为主角和宠物下的概率，11-20面向前排
            {
                // Ten-slot wrap within 1-10.
                enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                // Skips slots whose HP is zero or less.
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 10 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    // A full turn back to the start stops the search.
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            else
            {
                // Wrap within 11-20.
                enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;//每次打加1判断是否到达10，到达的话是敌人最后一只就中止循环，理解为战斗界面最前方的那只先受击
                Text enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(enemy_HP_2.text) <= 0)//判断每次进入的打击对象是否死亡
                {
                    enemy = enemy + 1 > 20 ? enemy - 9 : enemy + 1;
                    enemy_HP_2 = UnityEngine.GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (enemy == enemy_num)//确定是不是最后一只伤到了
                    {
                        break;
                    }
                }

            }
            // With three hits at most, the cast ends at the third pass or sooner if the cursor
            // returns to enemy_num.
            if (enemy == enemy_num)//结束循环
                break;

        }

    }


}
