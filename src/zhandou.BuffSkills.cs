/*
 * Implements four support skills of the battle scene by reading and writing UI Text fields on the
 * units named zhandoudanwei1 to zhandoudanwei20, where slots 1–10 form one side and 11–20 the
 * other. luohan and mingwang spend the shared linggan pool and stamp a level-3 tag into the state
 * text of every living unit on the caster's side, raising a lower level of the same tag instead of
 * adding a second one. gujia and guwu spend caster MP, get an amount from shanghaijieguo, and give
 * it to one living unit on the target's side that lacks the tag, starting at enemy_num and walking
 * that side's ten slots in a ring. All values live in the scene's Text components, so each number
 * is parsed from text and written back as text, and a malformed number or a missing child object
 * throws and stops the skill where it is.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System;

public partial class zhandou : MonoBehaviour
{

    //罗汉-----------根据件数，给本方单位提升结果
    private void luohan(float consume_LG, int ziji_level, int n ,int enemy_num)
    {
        

        // The caster is looked up by slot number n, which must be 1–20 so that the name matches a
        // unit in the scene; GameObject.Find returns null for an unknown name and the next lines
        // then throw.
        GameObject dangqian_danwei = GameObject.Find("zhandoudanwei" + n);

        Text shuxing = dangqian_danwei.transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text jineng = dangqian_danwei.transform.Find("jineng").gameObject.GetComponent<Text>();
        GameObject dangqian_MP = dangqian_danwei.transform.Find("MP").transform.Find("dangqian_MP").gameObject;
        Text dangqian_MP_text = dangqian_MP.GetComponent<Text>();
        GameObject max_MP = dangqian_danwei.transform.Find("MP").transform.Find("max_MP").gameObject;
        Text max_MP_text = max_MP.GetComponent<Text>();

        Slider mana_value = dangqian_danwei.transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text pet_number = dangqian_danwei.transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text zhandoudanwei_name = dangqian_danwei.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = dangqian_danwei.transform.Find("caozuo").gameObject.GetComponent<Text>();

        // The enemy_num slot must also exist, because its HP child is looked up here even though
        // the buff loops below work only on the caster's side.
        GameObject dangqian_enemy = GameObject.Find("zhandoudanwei" + enemy_num);
        GameObject dangqian_HP = dangqian_enemy.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
        Text dangqian_HP_text = dangqian_HP.GetComponent<Text>();



        GameObject UI_linggan = GameObject.Find("linggan");
        Text UI_linggan_Text = UI_linggan.GetComponent<Text>();
        // The linggan pool text is reduced by 10 per unit of consume_LG, e.g. "100" with
        // consume_LG 2 becomes 80 and is written back as "80"; nothing here stops it going below
        // zero.
        UI_linggan_Text.text = (int.Parse(UI_linggan_Text.text) - 10 * consume_LG).ToString();

        // The caster's own slot picks the side: n 1–10 buffs slots 1–10, any larger n buffs slots
        // 11–20.
        if (n <= 10)
        {
            //给本方单位生效，如果已经存在同名buff，则结果只替换，不叠加
            for (int i = 1; i <= 10; i++)
            {
                // Every slot on the side is looked up, dead or alive, so all ten unit objects must
                // be present in the scene.
                GameObject danwei_temp = GameObject.Find("zhandoudanwei" + i);
                
                Text state_temp = danwei_temp.transform.Find("state").gameObject.GetComponent<Text>();
                Text zhandoudanwei_name_temp = danwei_temp.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();

                


                GameObject dangqian_HP_temp = danwei_temp.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                // The HP text must be a plain integer for the alive check; a unit at 0 or below
                // keeps its state text unchanged.
                Text dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                //存活单位才进入
                if ((int.Parse(dangqian_HP_text_temp.text)) > 0)
                {


                    //如果已经拥有buffer 进入替换
                    if (state_temp.text.Contains("罗汉"))
                    {
                        // Any lower level is raised to 3 in place, e.g. "罗汉1 固甲15" becomes "罗汉3
                        // 固甲15"; an existing "罗汉3" matches neither Replace and stays as it is, so
                        // recasting does not add a second tag.
                        state_temp.text = state_temp.text.Replace("罗汉2", "罗汉" + 3);
                        state_temp.text = state_temp.text.Replace("罗汉1", "罗汉" + 3);
                       
                        
                    }

                    //加入buffer
                    else
                    {
                        // A space separates tags only when the state already has text, so ""
                        // becomes "罗汉3" and "固甲15" becomes "固甲15 罗汉3".
                        state_temp.text = state_temp.text + (state_temp.text == "" ? "罗汉" + 3 : " 罗汉" + 3);
                        
                    }

                    
                }
            }
        }
        else
        {
            //给本方单位生效，如果已经存在同名buff，则结果只替换，不叠加
            for (int i = 11; i <= 20; i++)
            {
                // Same steps as the first branch, applied to slots 11–20 for a caster on the
                // second side.
                GameObject danwei_temp = GameObject.Find("zhandoudanwei" + i);

                Text state_temp = danwei_temp.transform.Find("state").gameObject.GetComponent<Text>();
                Text zhandoudanwei_name_temp = danwei_temp.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();

 




                GameObject dangqian_HP_temp = danwei_temp.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                Text dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                //存活单位才进入
                if ((int.Parse(dangqian_HP_text_temp.text)) > 0)
                {



                    //如果已经拥有buffer 进入替换
                    if (state_temp.text.Contains("罗汉"))
                    {
                        // As in the first branch, an existing tag is raised to level 3 instead of
                        // being added again.
                        state_temp.text = state_temp.text.Replace("罗汉2", "罗汉" + 3);
                        state_temp.text = state_temp.text.Replace("罗汉1", "罗汉" + 3);
                        
                    }

                    //加入buffer
                    else
                    {
                        // A unit with no 罗汉 tag gets one appended, with a leading space unless its
                        // state is empty.
                        state_temp.text = state_temp.text + (state_temp.text == "" ? "罗汉" + 3 : " 罗汉" + 3);
                        
                    }

                    
                }
            }
        }



    }
    //明王-----------根据件数，给本方单位提升结果
    private void mingwang(float consume_LG, int ziji_level, int n, int enemy_num)
    {
        
        // Same flow as luohan with the 明王 tag: the caster and enemy_num slots must exist, linggan
        // is spent, and each living unit on the caster's side ends with exactly one level-3 明王 tag
        // from this method.
        GameObject dangqian_danwei = GameObject.Find("zhandoudanwei" + n);

        Text shuxing = dangqian_danwei.transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text jineng = dangqian_danwei.transform.Find("jineng").gameObject.GetComponent<Text>();
        GameObject dangqian_MP = dangqian_danwei.transform.Find("MP").transform.Find("dangqian_MP").gameObject;
        Text dangqian_MP_text = dangqian_MP.GetComponent<Text>();
        GameObject max_MP = dangqian_danwei.transform.Find("MP").transform.Find("max_MP").gameObject;
        Text max_MP_text = max_MP.GetComponent<Text>();

        Slider mana_value = dangqian_danwei.transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text pet_number = dangqian_danwei.transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text zhandoudanwei_name = dangqian_danwei.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = dangqian_danwei.transform.Find("caozuo").gameObject.GetComponent<Text>();

        GameObject dangqian_enemy = GameObject.Find("zhandoudanwei" + enemy_num);
        GameObject dangqian_HP = dangqian_enemy.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
        Text dangqian_HP_text = dangqian_HP.GetComponent<Text>();



        GameObject UI_linggan = GameObject.Find("linggan");
        Text UI_linggan_Text = UI_linggan.GetComponent<Text>();
        // Deducts 10 linggan per consume_LG, e.g. "50" with consume_LG 1 leaves "40".
        UI_linggan_Text.text = (int.Parse(UI_linggan_Text.text) - 10 * consume_LG).ToString();

        // Side chosen by the caster slot n, as in luohan.
        if (n <= 10)
        {
            //给本方单位生效，如果已经存在同名buff，则结果只替换，不叠加
            for (int i = 1; i <= 10; i++)
            {
                GameObject danwei_temp = GameObject.Find("zhandoudanwei" + i);

                Text state_temp = danwei_temp.transform.Find("state").gameObject.GetComponent<Text>();
                Text zhandoudanwei_name_temp = danwei_temp.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();

               




                GameObject dangqian_HP_temp = danwei_temp.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                Text dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                //存活单位才进入
                if ((int.Parse(dangqian_HP_text_temp.text)) > 0) 
                {



                    //如果已经拥有buffer 进入替换
                    if (state_temp.text.Contains("明王"))
                    {
                        // Levels 1 and 2 are raised to 3; level 3 is left untouched, so repeated
                        // casts do not stack.
                        state_temp.text = state_temp.text.Replace("明王2", "明王" + 3);
                        state_temp.text = state_temp.text.Replace("明王1", "明王" + 3);
                        
                    }

                    //加入buffer
                    else
                    {
                        // A new tag is appended with a space separator unless the state text is
                        // empty.
                        state_temp.text = state_temp.text + (state_temp.text == "" ? "明王" + 3 : " 明王" + 3);
                        
                    }

                    
                }
            }
        }
        else
        {
            //给本方单位生效，如果已经存在同名buff，则结果只替换，不叠加
            for (int i = 11; i <= 20; i++)
            {
                // Second-side mirror over slots 11–20.
                GameObject danwei_temp = GameObject.Find("zhandoudanwei" + i);

                Text state_temp = danwei_temp.transform.Find("state").gameObject.GetComponent<Text>();
                Text zhandoudanwei_name_temp = danwei_temp.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();

                


                GameObject dangqian_HP_temp = danwei_temp.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                Text dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                //存活单位才进入
                if ((int.Parse(dangqian_HP_text_temp.text)) > 0)
                {



                    //如果已经拥有buffer 进入替换
                    if (state_temp.text.Contains("明王"))
                    {
                        state_temp.text = state_temp.text.Replace("明王2", "明王" + 3);
                        state_temp.text = state_temp.text.Replace("明王1", "明王" + 3);
                        
                    }

                    //加入buffer
                    else
                    {
                        state_temp.text = state_temp.text + (state_temp.text == "" ? "明王" + 3 : " 明王" + 3);
                        
                    }

                    
                }
            }
        }



    }
    //固甲-----------根据技能，给本方单位提升结果
    private void gujia(float consume_MP, int ziji_level, int n, int enemy_num)
    {

        

        // Caster slot; its caozuo text gives the skill count, and its shuxing and jineng texts are
        // passed to shanghaijieguo for each slot tried.
        GameObject dangqian_danwei = GameObject.Find("zhandoudanwei" + n);

        Text shuxing = dangqian_danwei.transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text jineng = dangqian_danwei.transform.Find("jineng").gameObject.GetComponent<Text>();
        GameObject dangqian_MP = dangqian_danwei.transform.Find("MP").transform.Find("dangqian_MP").gameObject;
        Text dangqian_MP_text = dangqian_MP.GetComponent<Text>();
        GameObject max_MP = dangqian_danwei.transform.Find("MP").transform.Find("max_MP").gameObject;
        Text max_MP_text = max_MP.GetComponent<Text>();

        Slider mana_value = dangqian_danwei.transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text pet_number = dangqian_danwei.transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text zhandoudanwei_name = dangqian_danwei.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = dangqian_danwei.transform.Find("caozuo").gameObject.GetComponent<Text>();

        // enemy_num is the first slot tried, and its side, not the caster's, decides which ten
        // slots the ring walk below covers.
        GameObject dangqian_enemy = GameObject.Find("zhandoudanwei" + enemy_num);
        GameObject dangqian_HP = dangqian_enemy.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
        Text dangqian_HP_text = dangqian_HP.GetComponent<Text>();
        GameObject max_HP = dangqian_enemy.transform.Find("HP").transform.Find("max_HP").gameObject;
        Text max_HP_text = max_HP.GetComponent<Text>();


        
        // The skill level is the number taken from the first space-separated token of the caster's
        // "caozuo" text. If getnumber yields no digits, int.Parse throws and the skill does
        // nothing further.
        int times = int.Parse(getnumber((caozuo.text.Split(' '))[0]));






        //减蓝人物魔力

        dangqian_MP_text.text = (int.Parse(dangqian_MP_text.text)-2* ziji_level).ToString();
        // The mana bar is set as a whole percentage, e.g. MP 90 of max "120" gives (int)(0.75*100)
        // = 75. The max text goes through getnumber, the current text does not, so the current MP
        // text must be a plain integer.
        mana_value.value = (int)(float.Parse(dangqian_MP_text.text) / float.Parse(getnumber(max_MP_text.text)) * 100);


        // co is the cursor for the ring walk and starts on the target slot itself.
        int co = enemy_num;
        // Collects the caster's name followed by the name of each unit that receives armor.
        String to_enemy = zhandoudanwei_name.text + "对";

        // The loop runs once per unit buffed. The j-- on a skipped unit makes it try the next
        // slot instead, so exactly one unit is tagged unless the walk returns to enemy_num.
        for (int j = 0; j < 1; j++)
        {
            // The slot under the cursor; on the first pass this is enemy_num even if that unit is
            // dead, because the dead-skip walk only runs after a move.
            GameObject dangqian_enemy_temp = GameObject.Find("zhandoudanwei" + co);

            Text state_temp = dangqian_enemy_temp.transform.Find("state").gameObject.GetComponent<Text>();

            Text zhandoudanwei_name_temp = dangqian_enemy_temp.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            

            
            
            
            GameObject dangqian_HP_temp = dangqian_enemy_temp.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
            Text dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();


            // The amount is computed with the caster's stat and skill texts but the slot number
            // co, so the result can differ per slot.
            Text shuxing_temp = dangqian_enemy_temp.transform.Find("shuxing").gameObject.GetComponent<Text>();
            // The raw value passed in is level*(times+20)/10 with integer division, e.g. level 5
            // and times 10 give 5*30/10 = 15. It is computed for every visited slot, even one that
            // is then skipped.
            int liang = shanghaijieguo(3, ziji_level * (times + 20) / 10, shuxing.text, jineng.text, n, co);

            //防止重复添加buff 且角色是活着的
            if ((!state_temp.text.Contains("固甲")) && ((int.Parse(dangqian_HP_text_temp.text)) > 0))
            {
                // The tag always gets a leading space, so an empty state becomes " 固甲15" rather
                // than starting with the tag.
                state_temp.text = state_temp.text + " 固甲" + liang;
                to_enemy += zhandoudanwei_name_temp.text + " ";

                //更改对应单位的属性表
                string[] shuxing_ziduan = shuxing_temp.text.Split(',');
                // Fields 4 and 5 of the target's comma-separated stat text both rise by liang,
                // e.g. "a,b,c,d,30,40,g,h" with liang 15 becomes "...,45,55,g,h".
                shuxing_ziduan[4] = (int.Parse(shuxing_ziduan[4]) + liang).ToString();
                shuxing_ziduan[5] = (int.Parse(shuxing_ziduan[5]) + liang).ToString();
                // Only fields 0–7 are joined back, so the stat text needs at least eight fields or
                // indexing throws, and any fields after the eighth are dropped.
                shuxing_temp.text = shuxing_ziduan[0] + "," + shuxing_ziduan[1] + "," + shuxing_ziduan[2] + "," + shuxing_ziduan[3] + "," + shuxing_ziduan[4] + "," + shuxing_ziduan[5] + "," + shuxing_ziduan[6] + "," + shuxing_ziduan[7];

            }
            else
            {
                // A slot already carrying armor, or a dead enemy_num on the first pass, undoes the
                // loop increment so the next slot gets a turn.
                j--;
            }


            if (enemy_num <= 10)
            {
                // Advances within slots 1–10 and wraps from 10 back to 1; e.g. co 10 gives 1, co 4
                // gives 5.
                co = (co + 1) > 10 ? co - 9 : co + 1;
                
                
                
                dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();
                // Dead slots are passed over until a living one is found or the cursor is back at
                // enemy_num, so a side with no other living unit ends the walk on the start slot.
                while (co != enemy_num && (int.Parse(dangqian_HP_text_temp.text)) <= 0)
                {
                    //死亡跳过，进行下一个
                    co = (co + 1) > 10 ? co - 9 : co + 1;
                    
                    
                    
                    dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                    dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                    // The walk stops when it comes back to the start slot, dead or alive, so
                    // the check after the walk ends the outer loop.
                    if (co == enemy_num)
                    {
                        break;
                    }
                }
            }
            else
            {
                // Same ring for slots 11–20: co 20 wraps to 11, since 20-9 = 11.
                co = (co + 1) > 20 ? co - 9 : co + 1;
                
                
                
                dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();
                // Skips dead units on the second side, stopping at enemy_num if the walk comes
                // full circle.
                while (co != enemy_num && (int.Parse(dangqian_HP_text_temp.text)) <= 0)
                {
                    //死亡跳过，进行下一个
                    co = (co + 1) > 20 ? co - 9 : co + 1;
                    
                    
                    
                    dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                    dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                    if (co == enemy_num)
                    {
                        break;
                    }
                }
            }

            

            // Ends the loop once the cursor has come back to the start, whether or not a unit was
            // tagged; with enemy_num as the only living unit, tagging it leads straight here.
            if (co == enemy_num)
            {
                break;
            }
        }



    }
    //鼓舞-----------根据技能，给本方单位提升结果
    private void guwu(float consume_MP, int ziji_level, int n, int enemy_num)
    {



        // Same setup as gujia; the caster's caozuo text supplies the count and its stat texts feed
        // shanghaijieguo.
        GameObject dangqian_danwei = GameObject.Find("zhandoudanwei" + n);

        Text shuxing = dangqian_danwei.transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text jineng = dangqian_danwei.transform.Find("jineng").gameObject.GetComponent<Text>();
        GameObject dangqian_MP = dangqian_danwei.transform.Find("MP").transform.Find("dangqian_MP").gameObject;
        Text dangqian_MP_text = dangqian_MP.GetComponent<Text>();
        GameObject max_MP = dangqian_danwei.transform.Find("MP").transform.Find("max_MP").gameObject;
        Text max_MP_text = max_MP.GetComponent<Text>();

        Slider mana_value = dangqian_danwei.transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text pet_number = dangqian_danwei.transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text zhandoudanwei_name = dangqian_danwei.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = dangqian_danwei.transform.Find("caozuo").gameObject.GetComponent<Text>();

        // enemy_num is the start slot of the ring and picks which side's ten slots are walked.
        GameObject dangqian_enemy = GameObject.Find("zhandoudanwei" + enemy_num);
        GameObject dangqian_HP = dangqian_enemy.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
        Text dangqian_HP_text = dangqian_HP.GetComponent<Text>();
        GameObject max_HP = dangqian_enemy.transform.Find("HP").transform.Find("max_HP").gameObject;
        Text max_HP_text = max_HP.GetComponent<Text>();




        // As with armor, the skill level comes from the number in the first token of the caster's
        // "caozuo" text.
        int times = int.Parse(getnumber((caozuo.text.Split(' '))[0]));






        //减蓝人物魔力

        dangqian_MP_text.text = (int.Parse(dangqian_MP_text.text) - 2 * ziji_level).ToString();
        // MP drops by 2 per level, e.g. level 5 takes 10 MP; the bar is then set from current over
        // max as a whole percent, with no floor at zero MP.
        mana_value.value = (int)(float.Parse(dangqian_MP_text.text) / float.Parse(getnumber(max_MP_text.text)) * 100);

        
        // Ring cursor starting on the target slot, stepped the same way as in gujia.
        int co = enemy_num;
        String to_enemy = zhandoudanwei_name.text + "对";

        // The loop runs until one unit is inspired. j-- repeats the pass when the current slot
        // is skipped.
        for (int j = 0; j < 1; j++)
        {
            // The first slot visited is enemy_num itself, dead or alive; later slots come from the
            // dead-skip walk.
            GameObject dangqian_enemy_temp = GameObject.Find("zhandoudanwei" + co);

            

            Text state_temp = dangqian_enemy_temp.transform.Find("state").gameObject.GetComponent<Text>();

            Text zhandoudanwei_name_temp = dangqian_enemy_temp.transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();




            GameObject dangqian_HP_temp = dangqian_enemy_temp.transform.Find("HP").transform.Find("dangqian_HP").gameObject;
            Text dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();


            // Each visited slot gets its own call with the caster's texts and slot co.
            Text shuxing_temp = dangqian_enemy_temp.transform.Find("shuxing").gameObject.GetComponent<Text>();
            // Inspire uses half the armor rate: level*(times+20)/20 with integer division, e.g.
            // level 5 and times 10 give 150/20 = 7.
            int liang = shanghaijieguo(3, ziji_level * (times + 20) / 20, shuxing.text, jineng.text, n, co);

            //防止重复添加buff 且角色是活着的
            if ((!state_temp.text.Contains("鼓舞")) && ((int.Parse(dangqian_HP_text_temp.text)) > 0))
            {
                // Tag appended with a leading space, and the slot's name added to the collected
                // list.
                state_temp.text = state_temp.text + " 鼓舞" + liang;
                to_enemy += zhandoudanwei_name_temp.text + " ";

                //更改对应单位的属性表
                string[] shuxing_ziduan = shuxing_temp.text.Split(',');
                // Inspire raises fields 2 and 3, where armor raises 4 and 5, e.g. "a,b,20,25,..."
                // with liang 7 becomes "a,b,27,32,...".
                shuxing_ziduan[2] = (int.Parse(shuxing_ziduan[2]) + liang).ToString();
                shuxing_ziduan[3] = (int.Parse(shuxing_ziduan[3]) + liang).ToString();
                // Rebuilds exactly eight fields, so fewer than eight throws and extra ones are
                // lost.
                shuxing_temp.text = shuxing_ziduan[0] + "," + shuxing_ziduan[1] + "," + shuxing_ziduan[2] + "," + shuxing_ziduan[3] + "," + shuxing_ziduan[4] + "," + shuxing_ziduan[5] + "," + shuxing_ziduan[6] + "," + shuxing_ziduan[7];

            }
            else
            {
                // Rejected slot: the decrement makes the loop try the next slot instead of ending.
                j--;
            }


            if (enemy_num <= 10)
            {
                // Wraps within 1–10, so slot 10 is followed by slot 1.
                co = (co + 1) > 10 ? co - 9 : co + 1;



                dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();
                while (co != enemy_num && (int.Parse(dangqian_HP_text_temp.text)) <= 0)
                {
                    //死亡跳过，进行下一个
                    co = (co + 1) > 10 ? co - 9 : co + 1;



                    dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                    dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                    if (co == enemy_num)
                    {
                        break;
                    }
                }
            }
            else
            {
                // Wraps within 11–20, so slot 20 is followed by slot 11.
                co = (co + 1) > 20 ? co - 9 : co + 1;



                dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();
                while (co != enemy_num && (int.Parse(dangqian_HP_text_temp.text)) <= 0)
                {
                    //死亡跳过，进行下一个
                    co = (co + 1) > 20 ? co - 9 : co + 1;



                    dangqian_HP_temp = GameObject.Find("zhandoudanwei" + co).transform.Find("HP").transform.Find("dangqian_HP").gameObject;
                    dangqian_HP_text_temp = dangqian_HP_temp.GetComponent<Text>();

                    if (co == enemy_num)
                    {
                        break;
                    }
                }
            }



            // Stops after a full circle, so at most one unit is inspired per cast and none if
            // every living unit on the side already has the tag.
            if (co == enemy_num)
            {
                break;
            }
        }




    }
}
