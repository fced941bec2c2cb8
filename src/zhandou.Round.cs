/*
 * Runs a battle round and settles its results. zhandouxijie orders the twenty unit slots by speed
 * and lets each living unit act through jineng_damage; after every action jiesuan turns the
 * damage, heal and manaheal labels into HP and MP changes through xiugai. Living units then go
 * through huihe_jieshu for round-end states and talents, and inspiration grows. A wiped-out side
 * leads to defeat or victor and then reload. Battle state is held in Text labels found by name,
 * and bunus keeps rewards in the JSON save held by the loaddata label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

//战斗回合与奖励
public partial class zhandou : MonoBehaviour
{
    /// <summary>
    /// One battle round: every living unit acts once, fastest first, then the round-end states and
    /// talents; a wiped-out side ends the fight and the next one is loaded.
    /// </summary>
    void zhandouxijie()
    {
        Text batting = GameObject.Find("batting").GetComponent<Text>();
        Text turn_number = GameObject.Find("turn_number").GetComponent<Text>();
        Text linggan = GameObject.Find("linggan").GetComponent<Text>();
        Text linggan_rate = GameObject.Find("linggan_rate").GetComponent<Text>();
        Text xinxineirong = GameObject.Find("Canvas").transform.Find("zhandoujiemian").Find("xinxi").Find("xinxineirong").GetComponent<Text>();
        // Marks a round as running until it is set back to "0" at the end.
        batting.text = "1";
        // A count of 10 over slots 11-20 covers every monster slot, so a new fight is loaded
        // before anyone acts.
        if (dead_number(11, 20) == 10)
        {
            reload();
        }//没有存活的怪物时开始新的战斗
        xinxineirong.text = "第" + turn_number.text + "回合\n";
        // Speed is stat field 6; equal speeds go by slot number.
        int[] sudu = new int[21];
        List<int> shunxu = new List<int>();
        for (int i = 1; i <= 20; i++)
        {
            sudu[i] = int.Parse(danwei<Text>(i, "shuxing").text.Split(',')[6]);
            shunxu.Add(i);
        }
        // Sorts by speed, highest first, and ties by lower slot. With speeds slot1=5, slot2=9 and
        // slot3=9 the order is 2, 3, 1. Dead or empty slots stay in the list; the loop below skips
        // them.
        shunxu.Sort((a, b) => sudu[a] != sudu[b] ? sudu[b].CompareTo(sudu[a]) : a.CompareTo(b));
        foreach (int n in shunxu)
        {
            int lianji = 1;
            // A combo (jineng_damage returns 1) lets the unit act again while both sides live.
            while (lianji == 1 && dead_number(1, 10) < 10 && dead_number(11, 20) < 10 && int.Parse(danwei<Text>(n, "HP/dangqian_HP").text) > 0)
            {
                cancel_text();
                lianji = jineng_damage(n);
                // Results are applied after every action, so later actors see the updated HP.
                jiesuan();
                xinxineirong.text += danwei<Text>(n, "zhandoudanwei_name").text + "使用" + danwei<Text>(n, "shifabeijing/shifa").text + "：" + damage_number() + "个单位受到伤害，" + heal_number() + "个单位恢复生命，" + manaheal_number() + "个单位恢复魔法\n";
            }
        }
        // Only units alive at this point get round-end effects.
        for (int i = 1; i <= 20; i++)
        {
            if (int.Parse(danwei<Text>(i, "HP/dangqian_HP").text) > 0)
            {
                huihe_jieshu(i);
            }
        }//回合结束
        // For example, linggan 0 with rate 1 becomes 1.
        linggan.text = (int.Parse(linggan.text) + int.Parse(linggan_rate.text)).ToString();
        // The player's side is checked first, so if both sides are wiped out the fight counts as a
        // defeat.
        if (dead_number(1, 10) == 10)
        {
            defeat();
            reload();
        }
        else if (dead_number(11, 20) == 10)
        {
            victor();
            reload();
        }
        else
        {
            // The turn counter advances only while the fight goes on.
            turn_number.text = (int.Parse(turn_number.text) + 1).ToString();
        }
        batting.text = "0";
        // In auto battle the next turn starts through a coroutine one second later, after batting
        // has returned to "0".
        if (GameObject.Find("iszidong").GetComponent<Text>().text == "1")
        {
            StartCoroutine(zidong_later());
        }//自动战斗
    }
    IEnumerator zidong_later()
    {
        yield return new WaitForSeconds(1f);
        StartTurn();
    }
    /// <summary>
    /// Applies what the last action wrote: damage off HP, heal onto HP, manaheal onto MP, each
    /// kept between 0 and the maximum; a monster that falls adds linggan_number() inspiration.
    /// </summary>
    void jiesuan()
    {
        Text linggan = GameObject.Find("linggan").GetComponent<Text>();
        for (int i = 1; i <= 20; i++)
        {
            GameObject damage = danwei<Transform>(i, "damage").gameObject;
            GameObject heal = danwei<Transform>(i, "heal").gameObject;
            GameObject manaheal = danwei<Transform>(i, "manaheal").gameObject;
            string damage_text = damage.GetComponent<Text>().text;
            string heal_text = heal.GetComponent<Text>().text;
            string manaheal_text = manaheal.GetComponent<Text>().text;
            Text dangqian_HP = danwei<Text>(i, "HP/dangqian_HP");
            // HP before this action. A monster adds inspiration only on the action that takes it
            // from above 0 to 0 or below.
            int qian = int.Parse(dangqian_HP.text);
            if (damage_text != "" || heal_text != "")
            {
                // Heal and damage are netted first and clamped once. With HP 40 of 50, a heal of
                // "30" and damage of "25" give 45.
                xiugai(i, "HP", heji(heal_text) - heji(damage_text));
                damage.SetActive(damage_text != "");
                heal.SetActive(heal_text != "");
            }
            if (manaheal_text != "")
            {
                xiugai(i, "MP", heji(manaheal_text));
                manaheal.SetActive(true);
            }
            if (i > 10 && qian > 0 && int.Parse(dangqian_HP.text) <= 0)
            {
                linggan.text = (int.Parse(linggan.text) + linggan_number()).ToString();
            }//怪物死亡时灵感技能
        }
    }
    /// <summary>
    /// Round end for a living unit: 罗汉 and 明王 count down, 灼烧N takes N HP, and the talents
    /// 自愈, 冥思 and 均衡 restore their share of the maximum.
    /// </summary>
    void huihe_jieshu(int n)
    {
        Text state = danwei<Text>(n, "state");
        List<string> zhuangtai = new List<string>();
        int zhuoshao = 0;
        // Splitting on single spaces can give empty tags, since zengyi adds tags with a leading
        // space. Empty tags match no name and are kept as they are.
        foreach (string tag in state.text.Split(' '))
        {
            string ming = getstring(tag);
            if ((ming == "罗汉" || ming == "明王") && getnumber(tag) != "")
            {
                // 罗汉3 becomes 罗汉2, and 罗汉1 is dropped. A tag without digits falls through and is
                // kept unchanged.
                int shengyu = int.Parse(getnumber(tag)) - 1;
                if (shengyu > 0)
                {
                    zhuangtai.Add(ming + shengyu);
                }
                continue;
            }
            if (ming == "灼烧" && getnumber(tag) != "")
            {
                // Burns from several 灼烧 tags add up, and the tags themselves stay.
                zhuoshao += int.Parse(getnumber(tag));
            }
            zhuangtai.Add(tag);
        }
        state.text = string.Join(" ", zhuangtai);
        xiugai(n, "HP", -zhuoshao);
        // A unit the burn kills gets no talent recovery.
        if (int.Parse(danwei<Text>(n, "HP/dangqian_HP").text) <= 0)
        {
            return;
        }
        // Maximum labels read like "/300", and getnumber turns that into 300.
        int max_HP = int.Parse(getnumber(danwei<Text>(n, "HP/max_HP").text));
        int max_MP = int.Parse(getnumber(danwei<Text>(n, "MP/max_MP").text));
        foreach (string jineng in danwei<Text>(n, "jineng").text.Split(','))
        {
            // Entries without a level, such as 普通攻击, are skipped.
            if (getnumber(jineng) == "")
            {
                continue;
            }
            // The level plus 5. For 自愈3 with a maximum HP of 300, x is 8 and the heal is (int)(300
            // × 8 × 0.005) = 12.
            int x = int.Parse(getnumber(jineng)) + 5;
            switch (getstring(jineng))
            {
                case "自愈":
                    xiugai(n, "HP", (int)(max_HP * x * 0.005));
                    break;
                case "冥思":
                    xiugai(n, "MP", (int)(max_MP * x * 0.005));
                    break;
                case "均衡":
                    xiugai(n, "HP", (int)(max_HP * x * 0.003));
                    xiugai(n, "MP", (int)(max_MP * x * 0.003));
                    break;
            }
        }
    }
    /// <summary>
    /// Changes unit n's HP or MP by bianhua, kept between 0 and its maximum, and sets its slider.
    /// </summary>
    void xiugai(int n, string lei, int bianhua)
    {
        Text dangqian = danwei<Text>(n, lei + "/dangqian_" + lei);
        int max = int.Parse(getnumber(danwei<Text>(n, lei + "/max_" + lei).text));
        // Kept between 0 and the maximum. For example, 90 of 100 plus 30 gives 100, and minus 200
        // gives 0.
        int zhi = Math.Max(0, Math.Min(max, int.Parse(dangqian.text) + bianhua));
        dangqian.text = zhi.ToString();
        // The slider holds a whole percentage of the maximum.
        danwei<Slider>(n, lei + (lei == "HP" ? "/life_value" : "/mana_value")).value = (int)((float)zhi / max * 100);
    }
    int heji(string shuzi)
    {
        int he = 0;
        // A null separator splits on any whitespace, so "12 8" sums to 20 and "" gives 0.
        foreach (string s in shuzi.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
        {
            he += int.Parse(s);
        }
        return he;
    }//数字相加
    /// <summary>
    /// Hands out one reward line of a won fight into the save in loaddata and lists it under the
    /// victory message.
    /// </summary>
    void bunus(int level, string kind, int count, string a, string b, string c)
    {
        Text loaddata = GameObject.Find("loaddata").GetComponent<Text>();
        Saveplayer mydata = JsonMapper.ToObject<Saveplayer>(loaddata.text);
        int amount = count;
        switch (kind)
        {
            case "经验":
                // Experience and money scale with the level; count 5 at level 10 gives 50. Each
                // entry in player_canzhan is used as an index into player_experience, so a
                // repeated index is paid twice.
                amount = count * level;
                foreach (int i in mydata.player_canzhan)
                {
                    mydata.player_experience[i] += amount;
                }
                break;
            case "金钱":
                amount = count * level;
                mydata.money += amount;
                break;
            default:
                string key = kind;
                // The item key is the kind followed by each non-null word, separated by spaces; a
                // kind "药" with a = "小" gives "药 小".
                foreach (string word in new string[] { a, b, c })
                {
                    if (word != null)
                    {
                        key += " " + word;
                    }
                }
                // Entries are stored as "key#count" and matched on the part before the first "#".
                // Adding 2 to an existing "药 小#3" gives "药 小#5".
                int index = mydata.wupin.FindIndex(w => w.Split('#')[0] == key);
                if (index < 0)
                {
                    mydata.wupin.Add(key + "#" + count);
                }
                else
                {
                    mydata.wupin[index] = key + "#" + (int.Parse(mydata.wupin[index].Split('#')[1]) + count);
                }
                break;
        }
        // The whole save is serialized back into the label after every reward.
        loaddata.text = JsonMapper.ToJson(mydata);
        // The line shows the scaled amount for experience and money, and the raw count for items.
        GameObject.Find("Canvas").transform.Find("zhandoujiemian").Find("bunusinformation").GetComponent<Text>().text += kind + " " + amount + "\n";
    }//战斗奖励
}
