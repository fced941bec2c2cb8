/*
 * Runs the battle screen's roster, result and per-turn text handling, keeping nearly all state in
 * UI Text components looked up by name (battle type, battle level, monster list, reward list,
 * saved player JSON) rather than in fields. reload asks RandomizeMonster for a monster list, fills
 * in the level placeholder and hands each line to zhandoudanyuan_monster. victor and defeat read
 * the saved player data, adjust the battle level, call zhandoudanyuan_loading and, on victory, pay
 * out each reward line. The counting helpers scan the unit objects zhandoudanwei1 to 20 by their
 * text, so cancel_text must clear that text between turns for the counts to start from zero.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Linq.Expressions;

public partial class zhandou : MonoBehaviour
{
    public Boolean isshifa;
    public Texture2D cursor_shifa;
    public void RandomizeMonster()
    {
        // The battle type is stored as text; only type "1" rerolls the roster, and for any other
        // type monster and reward text are left as they were.
        Text zhandou_type = GameObject.Find("zhandou_type").GetComponent<Text>();
        if (zhandou_type.text == "1")
        {
            Text bunus_information = GameObject.Find("zhandoubunus").GetComponent<Text>();
            Text monster = GameObject.Find("monster").GetComponent<Text>();
            int shiwu = 0;
            // Two independent 10% rolls: both fail 81% of the time (case 0), exactly one succeeds
            // 18% (case 1), both succeed 1% (case 2).
            shiwu = UnityEngine.Random.value < 0.1f ? shiwu += 1 : shiwu;
            shiwu = UnityEngine.Random.value < 0.1f ? shiwu += 1 : shiwu;
            switch (shiwu)
            {
                // Each monster line has five '#'-separated fields: name, comma-separated skills,
                // eight space-separated numbers, then two integers; the boss always takes slot 3.
                case 0:
                    monster.text = "百年魔灵#普通攻击1,雷霆万钧zhandoulevel,冥思5#10 10 4 4 2 2 1 1#3#3\n";
                    bunus_information.text = "金钱 100\n";
                    bunus_information.text += "经验 100\n";
                    bunus_information.text += "魔石 3";
                    break;
                case 1:
                    monster.text = "千年魔灵#普通攻击1,雷霆万钧zhandoulevel,冥思5#20 10 5 5 2 2 1 1#3#3\n";
                    bunus_information.text = "金钱 200\n";
                    bunus_information.text += "经验 200\n";
                    bunus_information.text += "魔石 5";
                    break;
                case 2:
                    monster.text = "万年魔灵#普通攻击1,雷霆万钧zhandoulevel,冥思5#40 10 6 6 2 2 1 1#3#3\n";
                    bunus_information.text = "金钱 500\n";
                    bunus_information.text += "经验 500\n";
                    bunus_information.text += "魔石 10";
                    break;
            }//怪物的基础设置
            // The step jumps from 2 to 4, giving slots 1, 2, 4 to 10 (nine monsters), because slot
            // 3 is already taken by the boss line above.
            for (int i = 1; i <= 10; i = i == 2 ? i + 2 : i + 1)
            {
                // Random.value may return 1.0; scaling by 3.9999 keeps the index at 3, so every
                // slot adds a monster and the text never ends with a newline.
                switch ((int)(UnityEngine.Random.value * 3.9999))
                {
                    case 0:
                        monster.text += i==10? "梦魇魔#破军zhandoulevel,背刺zhandoulevel,冥思5#6 5 4 0 2 2 1 1#" + i + "#" + i:
                        "梦魇魔#破军zhandoulevel,背刺zhandoulevel,冥思5#6 4 4 0 2 2 1 1#" + i + "#" + i + "\n";
                        break;
                    case 1:
                        monster.text += i == 10 ? "伏地魔#普通攻击1,连击5,必杀5,冥思5#6 5 2 2 4 2 1 1#" + i + "#" + i :
                        "伏地魔#普通攻击1,连击5,必杀5,冥思5#6 5 2 2 4 2 1 1#" + i + "#" + i + "\n";
                        break;
                    case 2:
                        monster.text += i==10?"巧智魔#呼风唤雨5,雷霆万钧zhandoulevel,冥思5#6 5 0 4 2 2 1 1#" + i + "#" + i :
                        "巧智魔#呼风唤雨5,雷霆万钧zhandoulevel,冥思5#6 4 0 4 2 2 1 1#" + i + "#" + i + "\n";
                        break;
                    case 3:
                        monster.text += i == 10 ? "裂心魔#赏善罚恶zhandoulevel,冥思5#6 5 2 2 2 4 1 1#" + i + "#" + i :
                        "裂心魔#赏善罚恶zhandoulevel,冥思5#6 5 2 2 2 4 1 1#" + i + "#" + i + "\n";
                        break;
                }
            }
        }
    }
    public void StartTurn()
    {
        // Stops every coroutine on this component, including the previous timer, so only one
        // showtime runs after the restart.
        StopAllCoroutines();
        Text timeshow = GameObject.Find("timeshow").GetComponent<Text>();
        // Timer text must be three integers joined by ':'; int.Parse throws if any part is missing
        // or non-numeric.
        IEnumerator showtimelater = showtime(int.Parse(timeshow.text.Split(':')[0]), int.Parse(timeshow.text.Split(':')[1]), int.Parse(timeshow.text.Split(':')[2]));
        StartCoroutine(showtimelater);
        Text battingtext = GameObject.Find("batting").GetComponent<Text>();
        // The turn flag is read as text; the round breakdown is only shown when it is "0".
        if (battingtext.text == "0")
        {
            zhandouxijie();
        }
    }//一回合结束浏览战局
    public void jishixinxi()
    {
        Text isshowxinxitext = GameObject.Find("isjishixinxi").GetComponent<Text>();
        GameObject xinxi = GameObject.Find("Canvas").transform.Find("zhandoujiemian").transform.Find("xinxi").gameObject;
        // The text flag mirrors the panel state: "0" means hidden, so any other value is treated
        // as shown and hides it.
        if(isshowxinxitext.text == "0")
        {
            xinxi.SetActive(true);
            isshowxinxitext.text = "1";
        }
        else
        {
            xinxi.SetActive(false);
            isshowxinxitext.text = "0";
        }
    }
    int damage_number()
    {
        int dnumber = 0;
        for (int i = 1; i <= 20; i++)
        {
            // GameObject.Find only returns active objects, so every unit 1 to 20 must be active or
            // this throws; a unit counts whenever its damage text is non-empty, whether or not
            // that text is visible.
            if (GameObject.Find("zhandoudanwei" + i).transform.Find("damage").gameObject.GetComponent<Text>().text != "")
            {
                dnumber++;
            }
        }
        return dnumber;
    }//获得本方面受伤的单位数量
    int heal_number()
    {
        int hnumber = 0;
        for (int i = 1; i <= 20; i++)
        {
            if (GameObject.Find("zhandoudanwei" + i).transform.Find("heal").gameObject.GetComponent<Text>().text != "")
            {
                hnumber++;
            }
        }
        return hnumber;
    }//得到本方面恢复的单位数量
    int manaheal_number()
    {
        int hmnumber = 0;
        for(int i = 1; i <= 20; i++)
        {
            if(GameObject.Find("zhandoudanwei" + i).transform.Find("manaheal").gameObject.GetComponent<Text>().text != "")
            {
                hmnumber++;
            }
        }
        return hmnumber;
    }//得到本方面恢复的单位数量
    int linggan_number()
    {
        int ln = 0;
        for (int i = 1; i <= 5; i++)
        {
            // Only units 1 to 5 are scanned, and each "狂意" entry counts, so a unit listing it
            // twice adds 2.
            foreach (var j in GameObject.Find("zhandoudanwei" + i).transform.Find("jineng").GetComponent<Text>().text.Split(','))
            {
                if(j == "狂意")
                {
                    ln++;
                }
            }
        }
        return ln;
    }//怪物死亡时灵感技能
    int dead_number(int start, int end)
    {
        int dnumber = 0;
        int i;
        for (i = start; i <= end; i++)
        {
            // Range is inclusive on both ends; a unit counts as dead at HP 0 or below, and
            // non-numeric HP text throws.
            if (int.Parse(GameObject.Find("zhandoudanwei" + i).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>().text) <= 0) { dnumber += 1; }
        }
        return dnumber;
    }//死亡单位计数
    void defeat()
    {
        Text turn_number = GameObject.Find("turn_number").GetComponent<Text>();
        Text loaddata = GameObject.Find("loaddata").GetComponent<Text>();
        Saveplayer mydata = JsonMapper.ToObject<Saveplayer>(loaddata.text);
        Text linggan = GameObject.Find("linggan").GetComponent<Text>();
        Text linggan_rate = GameObject.Find("linggan_rate").GetComponent<Text>();
        GameObject.Find("Canvas").transform.Find("zhandoujiemian").Find("xinxi").gameObject.transform.Find("xinxineirong").GetComponent<Text>().text = "你被团灭了,回去练练再来吧！\n";//战败消息
        Text zhandou_level = GameObject.Find("zhandou_level").GetComponent<Text>();
        // Assumes player_canzhan has at least five entries, each a valid index into player_level;
        // the highest of those five levels is kept.
        int max_level = mydata.player_level[mydata.player_canzhan[0]];
        for (int i = 1; i < 5; i++)
        {
            if (mydata.player_level[mydata.player_canzhan[i]] > max_level)
            {
                max_level = mydata.player_level[mydata.player_canzhan[i]];
            }
        }//得到战斗参加人员中最高等级者
        // Only type "2" battles drop the stored level back to the party's highest level after a
        // loss; the changed save data is not written back here.
        if (GameObject.Find("zhandou_type").GetComponent<Text>().text == "2")
        {
            zhandou_level.text = max_level.ToString();
        }
        linggan.text = linggan_number().ToString();
        linggan_rate.text = "1";//灵感进度
        zhandoudanyuan_loading();
    }//战败时的结果
    void victor()
    {
        Text turn_number = GameObject.Find("turn_number").GetComponent<Text>();
        Text loaddata = GameObject.Find("loaddata").GetComponent<Text>();
        Saveplayer mydata = JsonMapper.ToObject<Saveplayer>(loaddata.text);
        Text linggan = GameObject.Find("linggan").GetComponent<Text>();
        Text linggan_rate = GameObject.Find("linggan_rate").GetComponent<Text>();
        GameObject bunus_info = GameObject.Find("Canvas").transform.Find("zhandoujiemian").transform.Find("bunusinformation").gameObject;
        GameObject bunus_infobk = GameObject.Find("Canvas").transform.Find("zhandoujiemian").transform.Find("bunusinformation_bk").gameObject;
        bunus_info.GetComponent<Text>().text = "你获得了战斗的胜利！\n";//胜利消息
        bunus_info.SetActive(true);
        bunus_infobk.SetActive(true);
        Text zhandou_level = GameObject.Find("zhandou_level").gameObject.GetComponent<Text>();
        Text zhandou_type = GameObject.Find("zhandou_type").GetComponent<Text>();
        int max_level = mydata.player_level[mydata.player_canzhan[0]];
        for(int i = 1; i < 5; i++)
        {
            if(mydata.player_level[mydata.player_canzhan[i]] > max_level)
            {
                max_level = mydata.player_level[mydata.player_canzhan[i]];
            }
        }//得到战斗参加人员中最高等级者
        // Records the largest level gap beaten so far: battle level 30 against a best member of 25
        // gives 5, stored only if yueji was below 5, then re-serialized into loaddata.
        if (max_level < int.Parse(zhandou_level.text) && mydata.yueji < int.Parse(zhandou_level.text) - max_level)
        {
            mydata.yueji = int.Parse(zhandou_level.text) - max_level;
            loaddata.text = JsonMapper.ToJson(mydata);
        }//更新可越级
        // max_level is reused as the reward level; for type "2", level 30 and party best 25 give
        // 6*30 - 5*25 = 55, otherwise the reward level is the battle level itself.
        if (zhandou_type.text == "2")
        {
            max_level = 6 * int.Parse(zhandou_level.text) - 5 * max_level;
        }
        else
        {
            max_level = int.Parse(zhandou_level.text);
        }
        // The level increases below happen after the reward level is fixed, so rewards use the
        // level just fought.
        if (zhandou_type.text == "6")
        {
            zhandou_level.text = (int.Parse(zhandou_level.text) + 5).ToString();
        }
        Text zhandou_bunus = GameObject.Find("zhandoubunus").GetComponent<Text>();//获取奖励
        // For type "3" the +1 applies only once the level is already above 100.
        if (zhandou_type.text == "2" || (zhandou_type.text == "3" && int.Parse(zhandou_level.text) > 100))
        {
            zhandou_level.text = (int.Parse(zhandou_level.text) + 1).ToString();
        }
        // Units are reset before rewards are paid, so bonus runs after the roster has been
        // reloaded.
        zhandoudanyuan_loading();
        // Each reward line is a key followed by whitespace-separated values, such as "金钱 100";
        // Split() with no arguments splits on whitespace, and unknown keys or empty lines fall to
        // default and are skipped.
        foreach (var i in zhandou_bunus.text.Split('\n'))
        {
            switch (i.Split()[0])
            {
                case "经验":
                    bunus(max_level, "经验", int.Parse(i.Split()[1]), null, null, null); break;
                case "金钱":
                    bunus(max_level, "金钱", int.Parse(i.Split()[1]), null, null, null); break;
                case "装备":
                    // Equipment lines carry three or four extra tokens; with four the last is
                    // passed through, otherwise null, and fewer than four tokens throws.
                    if(i.Split().Length == 5)
                    {
                        bunus(max_level, "装备", int.Parse(i.Split()[1]), i.Split()[2], i.Split()[3], i.Split()[4]);
                    }
                    else
                    {
                        bunus(max_level, "装备", int.Parse(i.Split()[1]), i.Split()[2], i.Split()[3], null);
                    }
                    break;
                case "宠物":
                    // Pet lines need five tokens or indexing throws.
                    bunus(max_level, "宠物", int.Parse(i.Split()[1]), i.Split()[2], i.Split()[3], i.Split()[4]); break;
                case "魔石":
                    bunus(max_level, "魔石", int.Parse(i.Split()[1]), null, null, null); break;
                case "灵兽丸":
                    bunus(max_level, "灵兽丸", int.Parse(i.Split()[1]), null, null, null); break;
                case "御兽心得":
                    bunus(max_level, "御兽心得", int.Parse(i.Split()[1]), null, null, null); break;
                case "魔石1":
                    bunus(max_level, "魔石1", int.Parse(i.Split()[1]), null, null, null); break;
                case "灵兽丸1":
                    bunus(max_level, "灵兽丸1", int.Parse(i.Split()[1]), null, null, null); break;
                case "御兽心得1":
                    bunus(max_level, "御兽心得1", int.Parse(i.Split()[1]), null, null, null); break;
                case "人物经验丹":
                    bunus(max_level, "人物经验丹", int.Parse(i.Split()[1]), null, null, null); break;
                case "宠物经验丹":
                    bunus(max_level, "宠物经验丹", int.Parse(i.Split()[1]), null, null, null); break;
                case "化神丹":
                    bunus(max_level, "化神丹", int.Parse(i.Split()[1]), null, null, null); break;
                case "进程推进":
                    bunus(max_level, "进程推进", int.Parse(i.Split()[1]), null, null, null); break;
                case "历练推进":
                    bunus(max_level, "历练推进", int.Parse(i.Split()[1]), null, null, null); break;
                default:
                    break;
            }
        }
    }//战斗胜利时的结果
    void reload()
    {
        Text zhandou_level = GameObject.Find("zhandou_level").GetComponent<Text>();
        Text monster = GameObject.Find("monster").GetComponent<Text>();
        RandomizeMonster();
        // Every "zhandoulevel" placeholder in skill entries becomes the current level text, so
        // "雷霆万钧zhandoulevel" at level 12 becomes "雷霆万钧12".
        string temp_monster1 = monster.text.Replace("zhandoulevel", zhandou_level.text);
        Text turn_number = GameObject.Find("turn_number").GetComponent<Text>();
        foreach (var i in temp_monster1.Split('\n'))
        {
            // Calls the zhandou component found on Canvas/zhandoujiemian, not necessarily this
            // instance; fields 3 and 4 are parsed as integers and the battle level is passed
            // separately.
            GameObject.Find("Canvas").transform.Find("zhandoujiemian").GetComponent<zhandou>().zhandoudanyuan_monster(int.Parse(zhandou_level.text), i.Split('#')[0], i.Split('#')[1], i.Split('#')[2],
                int.Parse(i.Split('#')[3]), int.Parse(i.Split('#')[4]));
        }//战斗初始化
        // The turn counter restarts at 1 for the new battle.
        turn_number.text = "1";//战斗回合
    }//重新开始战斗
    void cancel_text()
    {
        for (int i = 1; i <= 20; i++)
        {
            GameObject damage = GameObject.Find("zhandoudanwei" + i).transform.Find("damage").gameObject;
            // Clearing the text, not just hiding it, is what resets damage_number, heal_number and
            // manaheal_number, which test text rather than active state.
            GameObject.Find("zhandoudanwei" + i).transform.Find("damage").gameObject.GetComponent<Text>().text = "";
            damage.SetActive(false);
            GameObject heal = GameObject.Find("zhandoudanwei" + i).transform.Find("heal").gameObject;
            GameObject.Find("zhandoudanwei" + i).transform.Find("heal").gameObject.GetComponent<Text>().text = "";
            heal.SetActive(false);
            GameObject manaheal = GameObject.Find("zhandoudanwei" + i).transform.Find("manaheal").gameObject;
            // transform.Find also reaches inactive children, so the text can still be cleared
            // after the object is hidden.
            manaheal.SetActive(false);
            manaheal.GetComponent<Text>().text = "";
        }
    }//取消所有文字
}
