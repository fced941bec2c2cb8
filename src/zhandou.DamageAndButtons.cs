/*
 * Computes the damage one combat unit deals to another and handles the battle-screen buttons:
 * leaving the battle, refreshing the character screen, toggling auto battle, choosing a skill and
 * filling the skill list. Units are the GameObjects "zhandoudanwei"+slot, and their child Text
 * fields hold HP, skills, state and orders. The save is shared as JSON in the "loaddata" Text.
 * Each method deserializes it into Saveplayer, edits it and serializes it back, so a method that
 * re-reads loaddata sees only what was written before it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System;
using LitJson;
using static System.Convert;

public partial class zhandou : MonoBehaviour {
	/// <summary>
	/// Slot n attacks slot enemy. Steps run in a fixed order, each changing damage in place: ±10%
	/// spread, critical doubling, attacker skills, target skills, companion-pet skills, state
	/// halving, then a dodge roll. Lifesteal and reflect only append numbers to the attacker's heal
	/// and damage Texts, so they never change the returned value.
	/// </summary>
	int shanghaijieguo(int damage_type,int damage,string ziji_shuxing,string ziji_jineng,int n,int enemy)
	{
        Debug.Log("start" + damage);
		Text loaddata2=GameObject.Find("loaddata").GetComponent<Text>();
        Text pet_bianhao = GameObject.Find("zhandoudanwei" + (n)).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Saveplayer saveplayer=JsonMapper.ToObject<Saveplayer>(loaddata2.text);
		int level=0;
		// Slots 1–5 are characters whose level comes from player_canzhan. Slots 6–10 use field 3
		// of the pet record selected by the unit's pet_number. Slots above 10 share the
		// zhandou_level value.
		if(n>5&&n<=10)
		{
            level = int.Parse(saveplayer.pet[int.Parse(pet_bianhao.text)].Split('#')[3]);
		}
		else if(n<=5)
		{
            level =saveplayer.player_level[saveplayer.player_canzhan[n-1]];
		}
        else if(n>10)
        {
            level = int.Parse(GameObject.Find("zhandou_level").GetComponent<Text>().text);
        }
		Text enemy_skill = GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("jineng").gameObject.GetComponent<Text>();
		Text enemy_hp = GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
		Text enemy_maxhp = GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
		Text ziji_hp = GameObject.Find("zhandoudanwei" + (n)).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
		Text ziji_maxhp = GameObject.Find("zhandoudanwei" + (n)).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
		Text Damagetext = GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("damage").gameObject.GetComponent<Text>();
		// The factor runs from 0.9 to 1.1, and the cast truncates toward zero, so a base of 100
		// becomes 90 to 110.
		damage = (int)(damage*(0.9+UnityEngine.Random.value/5));
		// Critical chance is (attribute 7 − level − 10) / (level × 10): with attribute 60 at level
		// 10 it is (60−10−10)/100 = 40%. Only damage types 0 to 2 can crit.
		if(UnityEngine.Random.value<((float.Parse(ziji_shuxing.Split(',')[7])-level-10)/(level*10))&&damage_type<=2)
		{
		    damage=2*damage;
		    Damagetext.color = new Color(1f,0f,1f,1f);
			// On a crit of type 0 or 1, each 幸运 entry on the target removes (5+level)×2% of the
			// doubled damage. With 200 and level 5 that is 200 − 200×10×0.02 = 160. Each 暴怒 entry
			// adds the same share back.
			int xingyunli = 0;
			for(int i=0;i<enemy_skill.text.Split(',').Length;i++)
				if("幸运"==getstring(enemy_skill.text.Split(',')[i]))
				{
					if(damage_type==0||damage_type==1)
					{
						xingyunli=int.Parse(getnumber(enemy_skill.text.Split(',')[i]));
						damage-=(int)(damage*(5+xingyunli)*0.02);
					}
				}
			int baoli = 0;
			for(int i=0;i<enemy_skill.text.Split(',').Length;i++)
				if("暴怒"==getstring(enemy_skill.text.Split(',')[i]))
				{
					if(damage_type==0||damage_type==1)
					{
						baoli=int.Parse(getnumber(enemy_skill.text.Split(',')[i]));
						damage+=(int)(damage*(5+baoli)*0.02);
					}
				}
		}
        Debug.Log("1"+damage);
		// Each attacker skill entry matches on its getstring name and scales by its getnumber
		// level. Bonuses compound because each one reads the already-raised damage. For example,
		// 魔之心 at level 5 adds 10% to type 1.
		foreach(string ziji in ziji_jineng.Split(','))
		{
			switch(getstring(ziji))
			{
				case "魔之心":
					if(damage_type!=1)
						break;
					damage+=(int)(damage*0.01*(5+int.Parse(getnumber(ziji))));
					break;
				case "偷袭":
					if(damage_type!=0)
						break;
					damage+=(int)(damage*0.01*(5+int.Parse(getnumber(ziji))));
					break;
				case "无畏":
					if(damage_type!=0)
						break;
					damage+=(int)(damage*0.02*(5+int.Parse(getnumber(ziji))));
					break;
				case "险恶":
					if(damage_type!=0&&damage_type!=1)
						break;
					damage+=(int)(damage*0.05);
					break;
				case "仁心":
					if(damage_type!=2)
						break;
					damage+=(int)(damage*0.05);
					break;
				case "顺势":
					if(damage_type!=0&&damage_type!=1)
						break;
					// 顺势 grows with the target's missing HP. At 25 of 100 HP and level 5 it adds
					// 0.02×0.75×10 = 15%. Max HP passes through getnumber, while current HP is
					// parsed directly.
					damage+=(int)(damage*0.02*(1-(double)int.Parse(enemy_hp.text)/int.Parse(getnumber(enemy_maxhp.text)))*(5+int.Parse(getnumber(ziji))));
					break;
				case "度势":
					if(damage_type!=0&&damage_type!=1)
						break;
					// 度势 scales with the share of HP the attacker still has, so it is largest at
					// full health.
					damage+=(int)(damage*0.02*((double)int.Parse(ziji_hp.text)/int.Parse(getnumber(ziji_maxhp.text)))*(5+int.Parse(getnumber(ziji))));
					break;
				case "死战":
					// 死战 is the mirror of 度势: it scales with the attacker's missing HP.
					if(damage_type==0||damage_type==1)
						damage+=(int)(damage*0.02*(1-(double)int.Parse(ziji_hp.text)/int.Parse(getnumber(ziji_maxhp.text)))*(5+int.Parse(getnumber(ziji))));
					break;
			}
		}
        Debug.Log("2"+damage);

		// The target's own skills come next. Most reduce incoming damage, but 无畏 (type 0), 健硕
		// (type 2) and 永恒 (type 3) raise it.
		foreach(string enemy_mess in enemy_skill.text.Split(','))
			switch(getstring(enemy_mess))
			{
				case "无畏":
					if(damage_type!=0)
						break;
					damage+=(int)(damage*0.04*(5+int.Parse(getnumber(enemy_mess))));
					break;
				case "法术抵抗":
					if(damage_type!=1)
						break;
					damage-=(int)(damage*0.02*(5+int.Parse(getnumber(enemy_mess))));
					break;
				case "护佑":
					if(damage_type!=0&&damage_type!=1)
						break;
					damage-=(int)(damage*0.05);
					break;
				case "健硕":
					if(damage_type!=2)
						break;
					damage+=(int)(damage*0.02*(5+int.Parse(getnumber(enemy_mess))));
					break;
				case "招架":
					if(damage_type!=0)
						break;
					damage-=(int)(damage*0.02*(5+int.Parse(getnumber(enemy_mess))));
					break;
				case "永恒":
					if(damage_type==3)
						damage+=(int)(damage*0.02*(5+int.Parse(getnumber(enemy_mess))));
					break;
			}
        Debug.Log("3" + damage);
        // A pet belongs to character slot n when the field after its first '-' equals that
        // character's index + 1. A 协战 skill on such a pet adds (5+level)% to type 0 and 1. The
        // skill is found by substring, not by exact name.
        if (n<=5)
        {
            Debug.Log("3.1" + damage);
            foreach (string petmess in saveplayer.pet)
                if (int.Parse(petmess.Split('-')[1]) ==saveplayer.player_canzhan[n-1]+1)
                {
                    if (damage_type == 0 || damage_type == 1)
                        foreach (string skill in petmess.Split('#')[5].Split(','))
                        {
                            if (skill.Contains("协战"))
                            {
                                Debug.Log("3.2" + damage);
                                damage += (int)(damage * 0.01 * (5 + int.Parse(getnumber(skill))));
                            }
                        }
                }
        }
        Debug.Log("3.5" + damage);
        // The same owner lookup is applied to the target. 护主 on the defending character's pet
        // takes (5+level)% off.
        if (enemy<= 5)
        {
            foreach (string petmess in saveplayer.pet)
                if (int.Parse(petmess.Split('-')[1]) == saveplayer.player_canzhan[enemy - 1] + 1)
                {
                    if (damage_type == 0 || damage_type == 1)
                        foreach (string skill in petmess.Split('#')[5].Split(','))
                        {
                            if (skill.Contains("护主"))
                            {
                                damage -= (int)(damage * 0.01 * (5 + int.Parse(getnumber(skill))));
                            }
                        }
                }
        }
        Debug.Log("4" + damage);
        // A target state containing 罗汉 halves type 1 damage, and one containing 明王 halves type 0.
        Text state = GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("state").gameObject.GetComponent<Text>();
        if (damage_type == 1&& state.text.Contains("罗汉"))
            damage-=(int)(damage*0.5);
        if (damage_type == 0 && state.text.Contains("明王"))
            damage -= (int)(damage * 0.5);
        // The dodge roll happens for every 狡猾 entry before the type is checked. The threshold uses
        // the level stored by an earlier match, so the first 狡猾 entry always rolls against 5%. A
        // success zeroes type 0 and 1 damage.
        int jiaohuali = 0;
        for (int i = 0; i < enemy_skill.text.Split(',').Length; i++)
            if ("狡猾" == getstring(enemy_skill.text.Split(',')[i]) && UnityEngine.Random.value * 100 < 5+jiaohuali)
            {
                if (damage_type == 0 || damage_type == 1)
                {
                    jiaohuali = int.Parse(getnumber(enemy_skill.text.Split(',')[i]));
                    damage = 0;
                }
            }
        // 吸血 heals (5+level)×4% of the final type 0 damage, and the amount is appended after a
        // space to the attacker's heal Text. Damage 100 at level 5 gives 40.
        int xixueli = 0;
        for (int i = 0; i < ziji_jineng.Split(',').Length; i++)
            if ("吸血" == getstring(ziji_jineng.Split(',')[i])&&damage_type==0)
            {
                xixueli = int.Parse(getnumber(ziji_jineng.Split(',')[i]));
                Text healtext = GameObject.Find("zhandoudanwei" + (n)).transform.Find("heal").gameObject.GetComponent<Text>();
                healtext.text = healtext.text+" "+ ((int)(damage * (5 + xixueli) * 0.04));
            }
        // The roll value lies in [0, 33.3), so a first 反震 entry succeeds about 5/33.3 ≈ 15% of the
        // time. The reflected (5+level)×5% of type 0 damage is appended to the attacker's own
        // damage Text only when it is positive.
        int fanzhenli = 0;
        for (int i = 0; i < enemy_skill.text.Split(',').Length; i++)
            if ("反震" == getstring(enemy_skill.text.Split(',')[i]) && UnityEngine.Random.value * 100 / 3 < 5 + fanzhenli && damage_type == 0)
            {
                fanzhenli = int.Parse(getnumber(enemy_skill.text.Split(',')[i]));
                Text fanzhentext = GameObject.Find("zhandoudanwei" + (n)).transform.Find("damage").gameObject.GetComponent<Text>();
                if ((int)(damage * (5 + fanzhenli) * 0.05) > 0)
                {
                    string str1 = GameObject.Find("zhandoudanwei" + (n)).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>().text;
                    string str2 = GameObject.Find("zhandoudanwei" + (enemy)).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>().text;
                    fanzhentext.text = fanzhentext.text+" "+((int)(damage * (5 + fanzhenli) * 0.05));
                }
            }
        Debug.Log("final" + damage);
        // The returned value can be zero but is never reduced by lifesteal or reflect.
        return damage;
	}
	/// <summary>
	/// The orders of units 1–10 are saved into zhandou_caozuo, and the battle component on
	/// kaishizhandou is disabled. The save is written before zhuangbei_loading and
	/// refrushmainscene, because refrushmainscene re-reads loaddata.
	/// </summary>
	public void Leave_zhandoujiemian()
	{
		GameObject shuxingjiemian=GameObject.Find("Canvas").transform.Find("shuxingjiemian").gameObject;
        GameObject zhandoujiemian = GameObject.Find("Canvas").transform.Find("zhandoujiemian").gameObject;
        Text batting = GameObject.Find("batting").GetComponent<Text>();
		Text loaddata2=GameObject.Find("loaddata").GetComponent<Text>();
		Saveplayer saveplayer=JsonMapper.ToObject<Saveplayer>(loaddata2.text);
		for(int i = 0;i<10;i++)
		{	
			Text caozuo = GameObject.Find("zhandoudanwei" + (i+1)).transform.Find("caozuo").gameObject.GetComponent<Text>();
			saveplayer.zhandou_caozuo[i]=caozuo.text;
		}
		loaddata2.text=JsonMapper.ToJson(saveplayer);
		GameObject.Find("kaishizhandou").GetComponent<zhandou>().enabled=false;
		// The screen switch happens only when batting reads "0". Otherwise the orders are saved
		// and the component is disabled, but the battle screen stays up.
		if(batting.text=="0"){
			GameObject.Find("battingend").GetComponent<Text>().text="0";
			StopAllCoroutines();
			shuxingjiemian.SetActive (true);
			zhuangbei_loading(saveplayer);
			zhandoujiemian.SetActive (false);
		    refrushmainscene();
            GameObject.Find("zhandou_type").GetComponent<Text>().text = "0";
        }
	}
	/// <summary>
	/// Redraws the character screen for the character whose 1-based number follows ':' in
	/// dangqian_player, taking its name, level, experience, attributes, pets, equipment,
	/// participation marks and money from the save.
	/// </summary>
	public void refrushmainscene()
	{
		int dangqiantu=int.Parse(GameObject.Find("dangqian_player").GetComponent<Text>().text.Split(':')[1])-1;
		Text loaddata2=GameObject.Find("loaddata").GetComponent<Text>();
		Saveplayer saveplayer=JsonMapper.ToObject<Saveplayer>(loaddata2.text);

		GameObject.Find("player_name").GetComponent<Text>().text=saveplayer.player_name[dangqiantu];
		GameObject.Find("liupai").GetComponent<Text>().text=saveplayer.player_liupai[dangqiantu];
		GameObject.Find("dengji").GetComponent<Text>().text="LV:"+saveplayer.player_level[dangqiantu];		
		GameObject.Find("yueji").GetComponent<Text>().text="战力:越"+saveplayer.yueji+"级";	
		GameObject.Find("dangqian_jingyan").GetComponent<Text>().text="当前经验:"+saveplayer.player_experience[dangqiantu];	
		Text dengji_jingyan=GameObject.Find("zong_jingyan").GetComponent<Text>();
		// The experience needed is level³×500 + 3000×level. At level 10 that is 500000 + 30000 =
		// 530000.
		int tempzhi=(int)(saveplayer.player_level[dangqiantu]*saveplayer.player_level[dangqiantu]*saveplayer.player_level[dangqiantu]*500
		+3000*saveplayer.player_level[dangqiantu]);		
		dengji_jingyan.text="升级经验:"+tempzhi;	
		Text hp=GameObject.Find("shengming").GetComponent<Text>();
		// Attribute indices 0–13 map in order to HP, MP, the attacks and defences, speed, crit and
		// the base stats. Index 7 is the same crit value that shanghaijieguo reads.
		string[] temp=saveplayer.player_shuxing[dangqiantu].Split(',');		
		hp.text="HP:"+temp[0];	
		GameObject.Find("mofa").GetComponent<Text>().text="MP:"+temp[1];	
		GameObject.Find("wugong").GetComponent<Text>().text="物攻:"+temp[2];	
		GameObject.Find("fagong").GetComponent<Text>().text="法攻:"+temp[3];	
        GameObject.Find("wufang").GetComponent<Text>().text="物防:"+temp[4];	
		GameObject.Find("fafang").GetComponent<Text>().text="法防:"+temp[5];	
		GameObject.Find("sudu").GetComponent<Text>().text="速度:"+temp[6];	
		GameObject.Find("baoji").GetComponent<Text>().text="暴击:"+temp[7];	
		GameObject.Find("tizhi").GetComponent<Text>().text="体质:"+temp[8];	
		GameObject.Find("liliang").GetComponent<Text>().text="力量:"+temp[9];	
		GameObject.Find("lingxing").GetComponent<Text>().text="灵性:"+temp[10];	
		GameObject.Find("dingli").GetComponent<Text>().text="定力:"+temp[11];	
		GameObject.Find("lingmin").GetComponent<Text>().text="灵敏:"+temp[12];	
		GameObject.Find("qianneng").GetComponent<Text>().text="潜能:"+temp[13];
        Saveplayer saveplayer1 = JsonMapper.ToObject<Saveplayer>(GameObject.Find("loaddata").GetComponent<Text>().text);
        Text Pet_List = GameObject.Find ("Pet_list").GetComponent<Text> ();
		Pet_List.text = "";
		for(int i=0;i<saveplayer1.pet.Count;i++){
			Pet_List.text = Pet_List.text + saveplayer1.pet [i]+" ";

		}
        
        
        // Slots Pet2 to Pet4 show the first three pet records: field 0 after '#' is the sprite
        // name and field 1 is the display name. At least three records must exist.
        for (int i=2;i<=4;i++){
			string p="Pet"+i;
			string p_n="P_name"+i;
			Image P = GameObject.Find (p).GetComponent<Image> ();
			GameObject.Find (p_n).GetComponent<Text> ().text =saveplayer1.pet[i-2].Split('#')[1];
			P.sprite =Resources.Load ("pet/"+saveplayer1.pet[i-2].Split('#')[0],typeof(Sprite)) as Sprite;
		}
		bool is_not_there1 = false;
		Text petname=GameObject.Find("pet_name").GetComponent<Text>();
        Text petnumber = GameObject.Find("pet_number").GetComponent<Text>();
        // When several pets match the current character, the last one wins for both the name and
        // the index stored in pet_number.
        for (int i=0;i<saveplayer1.pet.Count;i++){
			if(int.Parse(saveplayer1.pet[i].Split('-')[1])==dangqiantu+1){
				petname.text=saveplayer1.pet[i].Split('#')[1];
                petnumber.text = ((i).ToString());
                is_not_there1 =true;
			}
		}
		if (!is_not_there1) {
			petname.text = "他还没有宠物";
		}
		zhuangbei_loading (saveplayer);

		// player_canzhan holds 0-based character indices, while the canzhan_sign objects are
		// numbered from 1. Signs are only set green here and never reset.
		for (int i=0;i<saveplayer1.player_canzhan.Count;i++)
		{
				GameObject.Find ("canzhan_sign"+(saveplayer1.player_canzhan [i]+1)).GetComponent<Image> ().color = new Color (0f, 1f, 0f, 1f);
			
		}
		GameObject.Find ("Money").GetComponent<Text> ().text = (saveplayer1.money).ToString();
	}

	/// <summary>
	/// "1" switches to "0". Any other value, including empty, switches to "1", and the button label
	/// is set to match.
	/// </summary>
	public void zidongzhandou()
	{
		Text iszidong = GameObject.Find ("iszidong").GetComponent<Text> ();
		Text zidongtext = GameObject.Find ("zidong_text").GetComponent<Text> ();
		if(iszidong.text=="1")
		{
            iszidong.text="0";
			zidongtext.text="自动战斗";
		}else{
			iszidong.text="1";
			zidongtext.text="取消自动";
		}
	}
	/// <summary>
	/// An order Text reads "skill target", split on whitespace. The first token is replaced by the
	/// skill info picked through the digits in this button's name, and the target token is kept, so
	/// the order must already have two tokens. The result is mirrored into the save at index
	/// xuanze−1.
	/// </summary>
	public void caozuo_xiugai_jineng()
	{
		Text loaddata2=GameObject.Find("loaddata").GetComponent<Text>();
		Saveplayer saveplayer=JsonMapper.ToObject<Saveplayer>(loaddata2.text);
        Text xuanze=GameObject.Find ("xuanze").GetComponent<Text>();
		Text mubiao=GameObject.Find("isxuanzemubiao").GetComponent<Text>();
        Text caozuo = GameObject.Find("zhandoudanwei" + xuanze.text).transform.Find("caozuo").GetComponent<Text>();
        Text jineng_information = GameObject.Find("jineng_information" + getnumber(transform.name)).GetComponent<Text>();
        caozuo.text=jineng_information.text+ ' '+ caozuo.text.Split()[1];
		saveplayer.zhandou_caozuo[(int.Parse(xuanze.text)-1)]=caozuo.text;
		mubiao.text="false";
		isshifa=true;
		loaddata2.text=JsonMapper.ToJson(saveplayer);
	}
	/// <summary>
	/// Clears all 17 skill slots, then fills them in order with the castable skills of the unit
	/// named by xuanze. Names not in the case list, such as passives, are ignored.
	/// </summary>
	public void caozuojineng_scroll()
	{
		Text caozuo = GameObject.Find("zhandoudanwei" + getnumber(transform.name)).transform.Find("caozuo").GetComponent<Text>();
		Text xuanze=GameObject.Find ("xuanze").GetComponent<Text>();
        Scrollbar sc=GameObject.Find ("xiugaijineng_Scrollbar").GetComponent<Scrollbar>();
        for (int i = 1; i <= 17; i++)
        {
            Image jineng_icon = GameObject.Find("shifang_jineng" + i).GetComponent<Image>();
            GameObject.Find("jineng_information" + i).GetComponent<Text>().text = "";
            jineng_icon.sprite = Resources.Load("pet_jineng/空", typeof(Sprite)) as Sprite;
        }
        int i1 = 1;
        Text skill_text = GameObject.Find("zhandoudanwei" + (xuanze.text)).transform.Find("jineng").gameObject.GetComponent<Text>();
        string temp_str = "";
		foreach(string skillname in skill_text.text.Split(','))
		{
            switch (getstring(skillname))
            {
                case "普通攻击":
                case "呼风唤雨":
                case "焚魔烈焰":
                case "涌泉之恨":
                case "针锋相对":
                case "赏善罚恶":
                case "雷霆万钧":
                case "神怒":
                case "血祭":
                case "天神护体":
                case "破军":
                case "连破":
                case "背刺":
                case "战神护体":
                case "夺气":
                case "春风化雨":
                case "推拿":
                case "舍生取义":
                case "碎心决":
                case "金身决":
                case "定心决":
                case "清晰术":
                case "桃园结义":
                case "回魂咒":
                case "铸甲":
                case "宁心":
                case "打磨":
                case "修心":
                case "横扫千军":
                case "雷暴术":
                case "聚灵":
                case "源源不绝":
                case "罗汉":
                case "明王":
                case "唤醒":
                case "醒神":
                case "包扎":
                case "固甲":
                case "鼓舞":
                    // Duplicates are skipped by a substring test on the space-joined list of names
                    // already shown. A name contained in an earlier, longer name is therefore
                    // skipped too.
                    if (!temp_str.Contains(getstring(skillname)))
                    {
                        Image jineng_icon = GameObject.Find("shifang_jineng" + (i1)).GetComponent<Image>();
                        GameObject.Find("jineng_information" + (i1)).GetComponent<Text>().text = skillname;
                        jineng_icon.sprite = Resources.Load("pet_jineng/" + getstring(skillname), typeof(Sprite)) as Sprite;
                        i1++;
                        temp_str += temp_str == "" ? getstring(skillname) : " " + getstring(skillname);
                    }
                    break;
            }
        }
        // Each call moves the list by the scroll-wheel delta × 300, and a positive delta moves it
        // down.
        GameObject.Find("jineng_show").transform.position += new Vector3(0.0f, -Input.GetAxis("Mouse ScrollWheel") * 300f, 0.0f);//滚轮滑动速度
    }
}
