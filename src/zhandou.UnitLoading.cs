/*
 * Fills numbered battle-unit slots, the "zhandoudanwei"+n objects, and all battle state lives in
 * their Text and Slider children. Stats are an eight-field comma-separated string in "shuxing",
 * and HP and MP are kept as a current text next to a "/max" text. zhandoudanyuan_loading reads the
 * save as JSON from the "loaddata" text and clears slots 1 to 10. It then puts each party member
 * in slot k and that member's pet in slot k+5. zhandoudanyuan_monster fills slots offset by 10
 * with level-scaled random stats, and shangshanfae later reads those texts back to spend MP and
 * write a damage or heal number.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;


public partial class zhandou : MonoBehaviour
{
    /// <summary>
    /// Fills slots number_start+10 through number_end+10 inclusive, so 1 and 3 give slots 11, 12
    /// and 13. Every slot in that range gets the same name and skill text but freshly rolled stats.
    /// difficulty must hold at least eight whitespace-separated integers, one base value per stat
    /// field.
    /// </summary>
    public void zhandoudanyuan_monster(int level, string name, string jineng, string difficulty,int number_start,int number_end)
    {
        Saveplayer player = JsonMapper.ToObject<Saveplayer>(GameObject.Find("loaddata").GetComponent<Text>().text);
        for(int n=number_start+10;n<=number_end+10;n++)
        {
            Text name1 = GameObject.Find("zhandoudanwei"+n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            Text shuxing = GameObject.Find("zhandoudanwei"+n).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text jineng1 = GameObject.Find("zhandoudanwei"+n).transform.Find("jineng").gameObject.GetComponent<Text>();
            Text caozuo = GameObject.Find("zhandoudanwei"+n).transform.Find("caozuo").gameObject.GetComponent<Text>();
            Text state = GameObject.Find("zhandoudanwei"+n).transform.Find("state").gameObject.GetComponent<Text>();
            Text maxhp = GameObject.Find("zhandoudanwei"+n).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
            Text dangqianhp = GameObject.Find("zhandoudanwei"+n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
            Text maxmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
            Text dangqianmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
            Text damage = GameObject.Find("zhandoudanwei" + n).transform.Find("damage").gameObject.GetComponent<Text>();
            Text heal = GameObject.Find("zhandoudanwei" + n).transform.Find("heal").gameObject.GetComponent<Text>();
            Slider hpbar = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
            Slider mpbar = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
            damage.text = "";
            heal.text = "";
            // Bars are percentages, and shangshanfae sets the MP bar to current/max*100, so 100
            // means full.
            hpbar.value = 100;
            mpbar.value = 100;
            name1.text = name;
            state.text = "";

            shuxing.text = "";
            // zhandou_type must hold an integer, because it is parsed again in each condition
            // below and non-numeric text throws FormatException.
            Text type = GameObject.Find("zhandou_type").GetComponent<Text>();
            float cishu_up;
            // Multiplier for stat fields 2 and 3. Level 10 with type 1 gives 0.5, level 30 with
            // type 1 gives 0.3+0.30=0.6, and level 120 with type 2 gives 1.2. Level 60, or any
            // level with type 5 or above, falls to 1.
            if (level <= 20 && int.Parse(type.text) < 5)
            {
                cishu_up =  0.5f;
            }
            else if (level > 100 && int.Parse(type.text) == 2)
            {
                // Only reached for levels above 100 with type 2, so level 100 exactly takes the
                // final branch and gets 1.
                cishu_up = level * 0.01f;
            }
            else if (level <= 50 && int.Parse(type.text) < 5)
            {
                cishu_up =  0.3f + level * 0.01f;
            }
            else
            {
                cishu_up = 1;
            }
            // Multiplier for stat fields 4 and 5, tested in order. Level 10 with type 1 gives 0.2,
            // level 30 gives 0.8, level 60 gives 1.3, level 80 gives 1.8, and level 100 or more
            // gives 2.
            float buleibi_up;
            if (level <= 20 && int.Parse(type.text) < 5)
            {
                buleibi_up = 0.2f;
            }
            else if (level <= 50 && int.Parse(type.text) < 5)
            {
                buleibi_up =  0.5f + level * 0.01f;
            }
            else if (level <= 70 && int.Parse(type.text) < 5)
            {
                buleibi_up =  0.7f + level * 0.01f;
            }
            else if (level < 100)
            {
                // This branch ignores the type, so level 30 with type 6 skips the earlier branches
                // and gets 1+0.30=1.3.
                buleibi_up =  1 + level * 0.01f;
            }
            else
            {
                buleibi_up = 2;
            }
            // Each field is coefficient * difficulty value * level * a random factor from 0.9 to
            // 1.1, truncated to int. Difficulty 3 at level 10 with factor 1.0 gives 15*3*10=450
            // for field 0.
            shuxing.text = shuxing.text + (int)(15 * int.Parse(difficulty.Split()[0]) * level * (UnityEngine.Random.value * 0.2 + 0.9)) + ",";
            shuxing.text = shuxing.text + (int)(15 * int.Parse(difficulty.Split()[1]) * level * (UnityEngine.Random.value * 0.2 + 0.9)) + ",";
            // Fields 2 and 3 use coefficient 5 and the cishu_up multiplier, so difficulty 4, level
            // 30, type 1 and factor 1.0 give 5*4*30*0.6=360.
            shuxing.text = shuxing.text + (int)(5 * int.Parse(difficulty.Split()[2]) * level * (UnityEngine.Random.value * 0.2 + 0.9) * cishu_up) + ",";
            shuxing.text = shuxing.text + (int)(5 * int.Parse(difficulty.Split()[3]) * level * (UnityEngine.Random.value * 0.2 + 0.9) * cishu_up) + ",";
            // Fields 4 and 5 use coefficient 2 and buleibi_up.
            shuxing.text = shuxing.text + (int)(2 * int.Parse(difficulty.Split()[4]) * level * (UnityEngine.Random.value * 0.2 + 0.9) * buleibi_up) + ",";
            shuxing.text = shuxing.text + (int)(2 * int.Parse(difficulty.Split()[5]) * level * (UnityEngine.Random.value * 0.2 + 0.9) * buleibi_up) + ",";
            shuxing.text = shuxing.text + (int)(4 * int.Parse(difficulty.Split()[6]) * level * (UnityEngine.Random.value * 0.2 + 0.9)) + ",";
            // The last field has no trailing comma, so the string splits into exactly eight
            // fields, which later Split(',')[k] reads rely on.
            shuxing.text = shuxing.text + (int)(2 * int.Parse(difficulty.Split()[7]) * level * (UnityEngine.Random.value * 0.2 + 0.9))
                ;

            jineng1.text = jineng;
            // shangshanfae parses the first space-separated token as the times count, so a monster
            // starts at 0.
            caozuo.text = "0 0";
            // Field 0 becomes both current and max HP and field 1 both current and max MP, so
            // every monster starts full.
            maxhp.text = "/" + shuxing.text.Split(',')[0];
            dangqianhp.text = shuxing.text.Split(',')[0];
            maxmp.text = "/" + shuxing.text.Split(',')[1];
            dangqianmp.text = shuxing.text.Split(',')[1];
        }
    }
    /// <summary>
    /// Rebuilds the whole party side from the saved player. It clears all ten slots, then writes
    /// each participating character and any pet it owns, applies talent bonuses, and resets the
    /// linggan counters.
    /// </summary>
    public void zhandoudanyuan_loading()
    {
        Saveplayer player = JsonMapper.ToObject<Saveplayer>(GameObject.Find("loaddata").GetComponent<Text>().text);
        // Clearing every slot first leaves slots without a character or pet blank with zero stats.
        // zhandou_caozuo must have at least ten entries, one per slot.
        for (int n = 1; n <= 10; n++)
        {
            Text name = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            Text shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
            Text caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
            Text maxhp = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
            Text dangqianhp = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
            Text maxmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
            Text dangqianmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
            Text damage = GameObject.Find("zhandoudanwei" + n).transform.Find("damage").gameObject.GetComponent<Text>();
            Text heal = GameObject.Find("zhandoudanwei" + n).transform.Find("heal").gameObject.GetComponent<Text>();
            Slider hpbar = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
            Slider mpbar = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
            Text state = GameObject.Find("zhandoudanwei" + n).transform.Find("state").gameObject.GetComponent<Text>();
            state.text = "";
            damage.text = "";
            heal.text = "";
            hpbar.value = 100;
            mpbar.value = 100;
            name.text = "";
            // The zero string keeps the eight-field format, so stat reads on an empty slot parse
            // zeros instead of failing.
            shuxing.text = "0,0,0,0,0,0,0,0";
            jineng.text = "普通攻击";
            caozuo.text = player.zhandou_caozuo[n-1];
            maxhp.text = "/0";
            dangqianhp.text = "0";
            maxmp.text = "/0";
            dangqianmp.text = "0";
        }
        // player_canzhan holds indexes into the player arrays, and its k-th entry is placed in
        // slot k.
        for (int n = 1; n <= player.player_canzhan.Count; n++)
        {
            int position = player.player_canzhan[n-1];
                GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>().text = player.player_name[position];
                Text shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
                shuxing.text = player.player_shuxing[position];
                Text skill = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
                // The skill list starts with the basic attack, then getstring of the talent name
                // directly followed by the talent level, then the character's own skill text.
                skill.text = "普通攻击1," + getstring(player.player_talant_name[position]) + player.player_talant_level[position] + "," + player.player_skill[position];
            // Each character owns six equipment strings stored together at 6*position to
            // 6*position+5. Each string needs at least five '#' fields, and the comma-separated
            // entries of field 4 are appended one by one to the skill list.
            for (int p = 0; p <6;p++)
            {
                foreach (string skill1 in player.player_zhuangbei[6 * position + p].Split('#')[4].Split(','))
                {
                    skill.text = skill.text + "," + skill1;
                }
            }
                // Talents rescale stat fields by 1+rate*(5+talent level). 刚体 at level 5 turns
                // field 4 of 200 into 200*1.10=220. 强攻 raises fields 2 and 3 at rate 0.01, and 全能
                // raises fields 2 to 5 at 0.006.
                switch (getstring(player.player_talant_name[position]))
                {
                    case "刚体":
                        shuxing.text = shuxing.text.Split(',')[0] + "," + shuxing.text.Split(',')[1] + "," + shuxing.text.Split(',')[2] + "," + shuxing.text.Split(',')[3] + "," + (int)(int.Parse(shuxing.text.Split(',')[4]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[5]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + shuxing.text.Split(',')[6] + "," + shuxing.text.Split(',')[7];
                        break;
                    case "强攻":
                        shuxing.text = shuxing.text.Split(',')[0] + "," + shuxing.text.Split(',')[1] + "," + (int)(int.Parse(shuxing.text.Split(',')[2]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[3]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + shuxing.text.Split(',')[4] + "," + shuxing.text.Split(',')[5] + "," + shuxing.text.Split(',')[6] + "," + shuxing.text.Split(',')[7];
                        break;
                    case "全能":
                        shuxing.text = shuxing.text.Split(',')[0] + "," + shuxing.text.Split(',')[1] + "," + (int)(int.Parse(shuxing.text.Split(',')[2]) * (1 + 0.006 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[3]) * (1 + 0.006 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[4]) * (1 + 0.006 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[5]) * (1 + 0.006 * (5 + player.player_talant_level[position]))) + "," + shuxing.text.Split(',')[6] + "," + shuxing.text.Split(',')[7];
                        break;
                    case "冥王":
                        // 冥王 raises fields 2 and 3 and lowers fields 4 and 5 by the same amount.
                        // At level 5 the factors are 1.15 and 0.85, so 200 becomes 230 and 170.
                        shuxing.text = shuxing.text.Split(',')[0] + "," + shuxing.text.Split(',')[1] + "," + (int)(int.Parse(shuxing.text.Split(',')[2]) * (1 + 0.015 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[3]) * (1 + 0.015 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[4]) * (1 - 0.015 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing.text.Split(',')[5]) * (1 - 0.015 * (5 + player.player_talant_level[position]))) + "," + shuxing.text.Split(',')[6] + "," + shuxing.text.Split(',')[7];
                        break;
                }
                Text caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
                Text maxhp = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
                Text dangqianhp = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                // No talent changes fields 0 and 1, so HP and MP come straight from the stored
                // values.
                maxhp.text ="/"+ shuxing.text.Split(',')[0];
                dangqianhp.text = shuxing.text.Split(',')[0];
                Text maxmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
                Text dangqianmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
                maxmp.text ="/"+ shuxing.text.Split(',')[1];
                dangqianmp.text = shuxing.text.Split(',')[1];
                //填充宠物
                for (int b = 0; b < player.pet.Count; b++)
                {
                    // The part after the first '-' in a pet string is its owner's 1-based
                    // character index, compared with position+1. If several pets name the same
                    // owner, each writes the same slot and the last one stays.
                    if (player.pet[b].Split('-')[1] == (position + 1).ToString())
                    {
                        // A pet goes five slots after its owner, so the character in slot 2 gets
                        // its pet in slot 7.
                        int aa = n + 5;
                        // Stores the pet's index in player.pet on the slot, and shangshanfae reads
                        // this back.
                        GameObject.Find("zhandoudanwei" + aa).transform.Find("pet_number").gameObject.GetComponent<Text>().text = b.ToString();
                        GameObject.Find("zhandoudanwei" + aa).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>().text = player.pet[b].Split('#')[1];
                        Text shuxing1 = GameObject.Find("zhandoudanwei" + aa).transform.Find("shuxing").gameObject.GetComponent<Text>();
                        shuxing1.text = player.pet_shuxing[b];
                        // The 御兽 talent scales all eight pet fields by 1+0.01*(5+talent level),
                        // for example 1.10 at level 5.
                        if (getstring(player.player_talant_name[position])=="御兽")
                        {
                            shuxing1.text = (int)(int.Parse(shuxing1.text.Split(',')[0]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing1.text.Split(',')[1]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing1.text.Split(',')[2]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing1.text.Split(',')[3]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing1.text.Split(',')[4]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing1.text.Split(',')[5]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing1.text.Split(',')[6]) * (1 + 0.01 * (5 + player.player_talant_level[position]))) + "," + (int)(int.Parse(shuxing1.text.Split(',')[7]) * (1 + 0.01 * (5 + player.player_talant_level[position])));
                        }
                        int[] xishu = new int[5];
                        for (int m = 0; m < 5; m++)
                        {
                            // Each coefficient is '#' field 3 times (1 + 0.1 * number of comma
                            // entries in '#' field 5), capped at pet_tongyu[m]. Field 3 of 20 with
                            // two entries gives 24, and a cap of 15 makes it 15. An empty field 5
                            // still counts as one entry.
                            xishu[m] = (int.Parse(player.pet[b].Split('#')[3]) * (1 + (player.pet[b].Split('#')[5]).Split(',').Length * 0.1)) > player.pet_tongyu[m] ? player.pet_tongyu[m] : (int)(int.Parse(player.pet[b].Split('#')[3]) * (1 + (player.pet[b].Split('#')[5]).Split(',').Length * 0.1));
                        }
                        // Adds 10*xishu[0] to HP and 10*xishu[1] to MP, 2*xishu[2] to fields 2 and
                        // 3, and xishu[3] to fields 4 and 5. Field 6 gets xishu[4] and field 7
                        // stays as it is.
                        shuxing1.text = (int.Parse(shuxing1.text.Split(',')[0]) + 10 * xishu[0]) + "," + (int.Parse(shuxing1.text.Split(',')[1]) + 10 * xishu[1]) + "," + (int.Parse(shuxing1.text.Split(',')[2]) + 2 * xishu[2]) + "," + (int.Parse(shuxing1.text.Split(',')[3]) + 2 * xishu[2]) + "," + (int.Parse(shuxing1.text.Split(',')[4]) + xishu[3]) + "," + (int.Parse(shuxing1.text.Split(',')[5]) + xishu[3]) + "," + (int.Parse(shuxing1.text.Split(',')[6]) + xishu[4]) + "," + (int.Parse(shuxing1.text.Split(',')[7]));
                        // A pet's skill list is the basic attack followed by the raw '#' field 5
                        // of its pet string.
                        GameObject.Find("zhandoudanwei" + aa).transform.Find("jineng").gameObject.GetComponent<Text>().text = ("普通攻击1," + player.pet[b].Split('#')[5]);
                        Text maxhp1 = GameObject.Find("zhandoudanwei" + aa).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
                        Text dangqianhp1= GameObject.Find("zhandoudanwei" + aa).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                        maxhp1.text =("/" + shuxing1.text.Split(',')[0]);
                        dangqianhp1.text = shuxing1.text.Split(',')[0];
                        Text maxmp1 = GameObject.Find("zhandoudanwei" + aa).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
                        Text dangqianmp1 = GameObject.Find("zhandoudanwei" + aa).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
                        maxmp1.text = ("/" + shuxing1.text.Split(',')[1]);
                        dangqianmp1.text = shuxing1.text.Split(',')[1];
                    }
                }

        }
        Text linggan_rate = GameObject.Find("linggan_rate").GetComponent<Text>();
        Text linggan = GameObject.Find("linggan").GetComponent<Text>();
        // linggan_number() is shown here, and the rate text goes back to "1" for the new battle.
        linggan.text = linggan_number().ToString();
        Debug.Log(linggan.text);
        Debug.Log(linggan_number());
        linggan_rate.text = "1";
    }
    /// <summary>
    /// Resolves one action from slot n against slot enemy_num. It charges the actor ziji_level MP,
    /// then about three times in four writes a damage number and otherwise a heal number to the
    /// target's labels. HP itself is not subtracted here.
    /// </summary>
    private void shangshanfae(int ziji_level, int n,int enemy_num)
    {
        Text damage = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("damage").gameObject.GetComponent<Text>();
        Text shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text skill = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
        Text enemy_shuxing = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text enemy_dangqian_hp = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text dangqianmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text enemy_max_hp = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
        Text maxmp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider enemy_hpbar = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
        Slider mpbar = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text pet_number = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text name = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text enemy_name = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        // getnumber extracts the count from the first space-separated token of the actor's caozuo
        // text, and that count raises the damage multiplier by 0.1 per step.
        int times = int.Parse(getnumber(caozuo.text.Split(' ')[0]));
        damage.color = new Color(255/255f, 0 / 255f, 0 / 255f, 255 / 255f);
        //============dangqian_mp=======bar==============
        dangqianmp.text = (int.Parse(dangqianmp.text) - ziji_level).ToString();
        // getnumber strips the max text, such as "/120", to its number. Current MP of 30 against
        // max 120 sets the bar to 25.
        mpbar.value = (int)(float.Parse(dangqianmp.text) / float.Parse(getnumber(maxmp.text)) * 100);
        //=============================================
        int damage1 = 0;
        // Random.value is between 0 and 1, so the damage branch runs about 75% of the time and the
        // heal branch otherwise.
        if (UnityEngine.Random.value < 0.75)
        {
            damage.color = new Color(255 / 255f, 0 / 255f, 0 / 255f, 255 / 255f);
            // Damage is (2 + 0.1 * times) * (field 2 + ziji_level / 2 - target field 4), using
            // integer halving. For example, 50 + 4 - 30 = 24 with times = 0 gives 48. A
            // non-positive difference gives 2.
            damage1 = (int.Parse(shuxing.text.Split(',')[2]) + ziji_level / 2 - int.Parse(enemy_shuxing.text.Split(',')[4])) > 0 ? (int)((2 + times * 0.1) * (int.Parse(shuxing.text.Split(',')[2]) + ziji_level / 2 - int.Parse(enemy_shuxing.text.Split(',')[4]))) : 2;
            // The base damage is adjusted by shanghaijieguo, which gets mode 0, the attacker's
            // stats and skill list, and both slot numbers. The result is then raised to at least
            // 2.
            damage1 = shanghaijieguo(0, damage1, shuxing.text, skill.text, n, enemy_num);
            damage1 = damage1 < 2 ? 2 : damage1;
            damage.text = damage1.ToString();
        }
        else
        {
            // In this branch the number goes to the target's heal label instead of its damage
            // label.
            Text heal = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("heal").gameObject.GetComponent<Text>();
            // Half of (attacker field 2 minus target field 4) with integer division, used only
            // when it exceeds 2 and otherwise 1. 50-30 gives 10, while 34-30 gives 2, which is not
            // above 2, so it becomes 1.
            int heal1 = (int.Parse(shuxing.text.Split(',')[2]) - int.Parse(enemy_shuxing.text.Split(',')[4])) / 2 > 2 ? (int.Parse(shuxing.text.Split(',')[2]) - int.Parse(enemy_shuxing.text.Split(',')[4])) / 2 : 1;
            heal1=shanghaijieguo(0, heal1, shuxing.text, skill.text, n, enemy_num);
            // After shanghaijieguo the heal is raised to at least 1.
            heal1= heal1 < 1 ? 1 : heal1;
            heal.text = heal1.ToString();
            heal.color = new Color(0 / 255f, 255 / 255f, 0 / 255f, 255 / 255f);
        }
    }
}
