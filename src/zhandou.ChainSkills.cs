/*
 * Skill routines for the battle scene, with every unit's state kept in Text and Slider components
 * under the object named zhandoudanwei plus the slot number. Each routine takes a caster slot n
 * and a target slot enemy_num. It reads the skill level from the caster's caozuo text, pays a cost
 * from current MP or HP, and builds raw damage from the comma-separated shuxing fields. That
 * damage is passed through shanghaijieguo and written in red into the target's damage text. After
 * each hit a walk moves forward to the next living unit on the target's side, slots 1–10 or 11–20,
 * wrapping around. Only yongquanzhihen repeats the hit on that unit.
 */
using System;
using LitJson;


using UnityEngine.UI;


using UnityEngine;

//技能管理与逻辑
public partial class zhandou : MonoBehaviour
{
	/// <summary>
	/// Chains hits across one side. Each pass costs 2 × ziji_level MP and hits slot n1. It repeats
	/// on the next living unit while the hit reaches that unit's current HP and the remaining MP
	/// still covers another pass. Example: level 3 with 20 MP pays 6 (14 left), kills, pays 6 (8
	/// left), kills, pays 6 (2 left), kills, then stops because 2 &lt; 6. The chain also ends once
	/// the walk comes back to enemy_num.
	/// </summary>
	private void yongquanzhihen(int ziji_level,int n,int enemy_num)
	{
		// Each lookup goes through GameObject.Find, which returns null when no active object has
		// that name, so a missing or inactive slot makes the chained transform call throw.
		Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
		Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
		Text ziji_dangqianMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
		Text ziji_zuidaMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
		Slider ziji_mana = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
		Text ziji_bianhao = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
		Text ziji_mingzi = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
		Text ziji_caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
		// The skill level times is the first space-separated token of the caozuo text, reduced to
		// its number by getnumber. Every cost and damage term below depends on it.
		int times = int.Parse(getnumber(ziji_caozuo.text.Split(' ')[0]));
		int damage = 0;
		// n1 is the slot hit in the current pass; it starts at the chosen target and is moved by
		// the walk at the end of every pass.
		int n1 = enemy_num;
		int i;
		// The loop runs once by default; only the kill check below rolls i back so the body
		// repeats.
		for (i = 0; i < 1;i++)
		{
			// MP is paid before damage is computed. The current MP text is parsed directly with
			// int.Parse while max_MP goes through getnumber, so the current text must hold a bare
			// integer or the parse throws.
			ziji_dangqianMP.text = (int.Parse(ziji_dangqianMP.text) - 2 * ziji_level).ToString();
			// The slider shows MP as a 0–100 percentage, truncated: 10 of 40 gives 25.
			ziji_mana.value = (int)((float.Parse(ziji_dangqianMP.text) / float.Parse(getnumber(ziji_zuidaMP.text))) * 100);
			// Target components are looked up again on each pass because n1 changes when the chain
			// moves on.
			Text enemy_end_damage = GameObject.Find("zhandoudanwei" + n1).transform.Find("damage").gameObject.GetComponent<Text>();
			Text enemy_shuxing = GameObject.Find("zhandoudanwei" + n1).transform.Find("shuxing").gameObject.GetComponent<Text>();
			Text enemy_name = GameObject.Find("zhandoudanwei" + n1).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
			Text enemy_dangqianHP = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
			enemy_end_damage.color = new Color(1,0,0,1);
			// Damage uses attack field 3 of the attacker's shuxing and defence field 5 of the
			// target's. The raw value is attack + (times + 5) × level × 0.1 − defence. If that is
			// positive, it is scaled by 1.2 + times × 0.02; otherwise damage is 1. Example: attack
			// 30, times 10, level 2, defence 20 gives 30 + 3 − 20 = 13, then 13 × 1.4 = 18.2,
			// truncated to 18.
			damage = int.Parse(ziji_shuxing.text.Split(',')[3]) + ((times + 5) * ziji_level) * 0.1 - int.Parse(enemy_shuxing.text.Split(',')[5]) > 0 ? (int)((1.2 + times * 0.02) * (int.Parse(ziji_shuxing.text.Split(',')[3]) +((times + 5) * ziji_level) * 0.1 - int.Parse(enemy_shuxing.text.Split(',')[5]))) : 1; //计算伤害
			// shanghaijieguo receives the raw damage, both slots and the caster's shuxing and
			// jineng texts. Its result is then clamped so the displayed hit is at least 1, even
			// when it returns 0 or less.
			damage = shanghaijieguo(1,damage,ziji_shuxing.text,ziji_jineng.text,n,n1); 
			damage = damage < 1 ? 1 : damage;//保护
			// This method writes only the target's damage text, not its HP text; the check below
			// counts the hit as a kill when damage is at least the value in the HP text.
			enemy_end_damage.text = damage.ToString();


			// The MP test uses MP already reduced by this pass, so it asks whether one more pass
			// can be paid. Setting i back by one cancels the coming i++, and the loop runs again
			// on the unit the walk below selects.
			if (damage >= int.Parse(enemy_dangqianHP.text) && int.Parse(ziji_dangqianMP.text) >= 2 * ziji_level)
			{
				i -= 1;
			}
			// Slots 1–10 and 11–20 are the two sides; enemy_num decides which ring the walk stays
			// in.
			if(enemy_num <= 10)
			{
				// Step to the next slot, wrapping 10 to 1 through n1 − 9. Example: from 9 go to
				// 10, and if slot 10 shows HP 0 or less go on to 1.
				n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				// A unit counts as dead when its HP text parses to 0 or below; a non-integer HP
				// text throws here.
				while(int.Parse(enemy_HP_2.text) <= 0)
				{
					n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					// Stop after a full circle back to the first target, so a side with no other
					// living unit cannot loop forever; the unit at enemy_num is not tested again.
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			else
			{
				// Same walk on the other side, where 20 wraps to 11.
				n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				while(int.Parse(enemy_HP_2.text) <= 0)
				{

					n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			// A walk that returned to the first target ends the cast, even when the kill check
			// above granted another pass.
			if(n1 == enemy_num)
			{
				break;
			}
		}
	}
	/// <summary>
	/// Casts 神怒. MP cost and damage both scale with the caster's skill level, and a kill refunds
	/// MP. The loop walks on to the next living enemy in the same way as 涌泉之恨.
	/// </summary>
	private void shennu(float consume_MP,int ziji_level,int n,int enemy_num)
	{
		Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
		Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
		Text ziji_dangqianMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
		Text ziji_zuidaMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
		Slider ziji_mana = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
		Text ziji_bianhao = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
		Text ziji_mingzi = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
		Text ziji_caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
		// The kill check below reads this HP text for enemy_num, fixed before the loop, rather
		// than the HP of n1.
		Text enemy_dangqianHP = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();//是否击杀

		int times = int.Parse(getnumber(ziji_caozuo.text.Split(' ')[0]));
		int damage = 0;
		int n1 = enemy_num;
		int i;
		// No statement in this body changes i, so it runs once and only enemy_num is hit; the
		// refund can therefore be paid at most once per cast.
		for (i = 0; i < 1;i++)
		{
			// The cost is 2 × times × consume_MP, truncated. With times 10 and consume_MP 0.5,
			// that is 10 MP.
			ziji_dangqianMP.text = (int.Parse(ziji_dangqianMP.text) - (int)(2 * times * consume_MP)).ToString();
			// The slider is redrawn right after the cost so it reflects the reduced MP even before
			// any refund.
			ziji_mana.value = (int)((float.Parse(ziji_dangqianMP.text) / float.Parse(getnumber(ziji_zuidaMP.text))) * 100);
			Text enemy_end_damage = GameObject.Find("zhandoudanwei" + n1).transform.Find("damage").gameObject.GetComponent<Text>();
			Text enemy_shuxing = GameObject.Find("zhandoudanwei" + n1).transform.Find("shuxing").gameObject.GetComponent<Text>();
			Text enemy_name = GameObject.Find("zhandoudanwei" + n1).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
			enemy_end_damage.color = new Color(1,0,0,1);
			// Raw damage is attack + times × 5 − defence, multiplied by 1.5 when positive,
			// otherwise 1. Example: 30 + 50 − 20 = 60, giving 90.
			damage = int.Parse(ziji_shuxing.text.Split(',')[3]) + (times * 5) - int.Parse(enemy_shuxing.text.Split(',')[5]) > 0 ? (int)(1.5 * (int.Parse(ziji_shuxing.text.Split(',')[3]) + (times * 5) - int.Parse(enemy_shuxing.text.Split(',')[5]))) : 1; //计算伤害
			// Same pipeline as in yongquanzhihen: shanghaijieguo adjusts the raw value, then it is
			// clamped to at least 1.
			damage = shanghaijieguo(1,damage,ziji_shuxing.text,ziji_jineng.text,n,n1); 
			damage = damage < 1 ? 1 : damage;//保护
			enemy_end_damage.text = damage.ToString();
			// A kill refunds 10 × times MP. With times 10 that is 100. The refund is not capped at
			// max_MP, and the slider is redrawn afterwards.
			if(damage >= int.Parse(enemy_dangqianHP.text))
			{
				ziji_dangqianMP.text = (int.Parse(ziji_dangqianMP.text) + 10* times).ToString();
				ziji_mana.value = (int)((float.Parse(ziji_dangqianMP.text) / float.Parse(getnumber(ziji_zuidaMP.text))) * 100);
			}
			// The walk below moves n1, but with the loop ending after one pass it only affects
			// whether the break fires.
			if(enemy_num <= 10)
			{
				n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				while(int.Parse(enemy_HP_2.text) <= 0)
				{
					n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			else
			{
				n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				while(int.Parse(enemy_HP_2.text) <= 0)
				{

					n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			if(n1 == enemy_num)
			{
				break;
			}
		}
	}
	/// <summary>
	/// Pays with the caster's own HP instead of MP and adds a bonus based on max_HP to the damage.
	/// On a kill it heals 10% of max_HP. Like shennu, its loop body runs once, so only enemy_num is
	/// hit.
	/// </summary>
	private void xueji(float consume_HP,int ziji_level,int n,int enemy_num)
	{
		Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
		Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
		Text ziji_dangqianMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
		Text ziji_zuidaMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
		Slider ziji_mana = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
		Text ziji_bianhao = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
		Text ziji_mingzi = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
		Text ziji_caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
		// Kill check target, fixed to enemy_num before the loop.
		Text enemy_dangqianHP = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
		// The caster's current HP, max HP and life slider are needed here because the cost and the
		// kill reward both act on HP.
		Text ziji_dangqian_HP = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
		Text ziji_zuida_HP = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
		Slider ziji_HP = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
		int times = int.Parse(getnumber(ziji_caozuo.text.Split(' ')[0]));
		int damage = 0;
		int n1 = enemy_num;
		int i;
		for (i = 0; i < 1;i++)
		{
			// The HP cost is max_HP × consume_HP / 10, truncated: max 200 with consume_HP 1 costs
			// 20. max_HP goes through getnumber, while the current HP must be a bare integer.
			ziji_dangqian_HP.text = (int.Parse(ziji_dangqian_HP.text) -(int)(int.Parse(getnumber(ziji_zuida_HP.text)) * consume_HP / 10.0f)).ToString();
			// The life_value slider is redrawn as a truncated 0–100 percentage of max_HP; 180 of
			// 200 gives 90.
			ziji_HP.value = (int)((float.Parse(ziji_dangqian_HP.text) / float.Parse(getnumber(ziji_zuida_HP.text))) * 100);
			Text enemy_end_damage = GameObject.Find("zhandoudanwei" + n1).transform.Find("damage").gameObject.GetComponent<Text>();
			Text enemy_shuxing = GameObject.Find("zhandoudanwei" + n1).transform.Find("shuxing").gameObject.GetComponent<Text>();
			Text enemy_name = GameObject.Find("zhandoudanwei" + n1).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
			enemy_end_damage.color = new Color(1,0,0,1);
			// The bonus term is (times + 50) × 0.001 × max_HP. With times 10 and max 200 that is
			// 12. The shown damage is 1.5 × the bracketed total, or 1 when the first comparison is
			// not positive.
			damage = int.Parse(ziji_shuxing.text.Split(',')[3]) + ((times + 50) * 0.001)*  int.Parse(getnumber(ziji_zuida_HP.text))- int.Parse(enemy_shuxing.text.Split(',')[5]) > 0 ? (int)(1.5 * (int.Parse(ziji_shuxing.text.Split(',')[3]) + ((times + 50) * 0.001)* int.Parse(getnumber(ziji_zuida_HP.text)) - int.Parse(enemy_shuxing.text.Split(',')[5]))) : 1; //计算伤害
			// The caster's HP cost has already been paid when shanghaijieguo runs.
			damage = shanghaijieguo(1,damage,ziji_shuxing.text,ziji_jineng.text,n,n1); 
			damage = damage < 1 ? 1 : damage;//保护
			enemy_end_damage.text = damage.ToString();
			if(damage >= int.Parse(enemy_dangqianHP.text))
			{
				// A kill gives back max_HP / 10 with integer division: 200 gives 20 and 95 gives
				// 9. The sum is not capped at max_HP before the slider is redrawn.
				ziji_dangqian_HP.text = (int.Parse(ziji_dangqian_HP.text) + (int.Parse(getnumber(ziji_zuida_HP.text))/10)).ToString();
				ziji_HP.value = (int)((float.Parse(ziji_dangqian_HP.text) / float.Parse(getnumber(ziji_zuida_HP.text))) * 100);
			}
			// The walk runs as in yongquanzhihen, but no pass follows it here.
			if(enemy_num <= 10)
			{
				n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				while(int.Parse(enemy_HP_2.text) <= 0)
				{
					n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			else
			{
				n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				while(int.Parse(enemy_HP_2.text) <= 0)
				{

					n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			if(n1 == enemy_num)
			{
				break;
			}
		}
	}
	/// <summary>
	/// Casts 夺气. It spends level-scaled MP, deals damage, and writes 40% of that damage into the
	/// caster's heal text for life steal.
	/// </summary>
	private void duoqi(float consume_MP,int ziji_level,int n,int enemy_num)
	{
		Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
		Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
		Text ziji_dangqianMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
		Text ziji_zuidaMP = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
		Slider ziji_mana = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
		Text ziji_bianhao = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
		Text ziji_mingzi = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
		Text ziji_caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
		Text enemy_dangqianHP = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
		// The caster's heal text receives the life-steal amount computed after the hit.
		Text ziji_xixue = GameObject.Find("zhandoudanwei" + n).transform.Find("heal").gameObject.GetComponent<Text>();
		int times = int.Parse(getnumber(ziji_caozuo.text.Split(' ')[0]));
		int damage = 0;
		int n1 = enemy_num;
		int i;
		// Runs once; no statement changes i, so the cost and the life steal are each applied a
		// single time.
		for (i = 0; i < 1;i++)
		{
			// The cost is times × consume_MP, truncated. With times 10 and consume_MP 0.8, that is
			// 8 MP.
			ziji_dangqianMP.text = (int.Parse(ziji_dangqianMP.text) -(int)(times * consume_MP)).ToString();
			ziji_mana.value = (int)((float.Parse(ziji_dangqianMP.text) / float.Parse(getnumber(ziji_zuidaMP.text))) * 100);
			Text enemy_end_damage = GameObject.Find("zhandoudanwei" + n1).transform.Find("damage").gameObject.GetComponent<Text>();
			Text enemy_shuxing = GameObject.Find("zhandoudanwei" + n1).transform.Find("shuxing").gameObject.GetComponent<Text>();
			Text enemy_name = GameObject.Find("zhandoudanwei" + n1).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
			enemy_end_damage.color = new Color(1,0,0,1);
			// Raw damage is attack + times × 3 − defence, multiplied by 1.5 when positive,
			// otherwise 1. Example: 30 + 30 − 20 = 40, giving 60.
			damage = int.Parse(ziji_shuxing.text.Split(',')[3]) + (times * 3) - int.Parse(enemy_shuxing.text.Split(',')[5]) > 0 ? (int)(1.5 * (int.Parse(ziji_shuxing.text.Split(',')[3]) + (times * 3) - int.Parse(enemy_shuxing.text.Split(',')[5]))) : 1; //计算伤害
			// Life steal is taken from the value after shanghaijieguo and the clamp, not from the
			// raw formula.
			damage = shanghaijieguo(1,damage,ziji_shuxing.text,ziji_jineng.text,n,n1); 
			damage = damage < 1 ? 1 : damage;//保护
			enemy_end_damage.text = damage.ToString();
			// Life steal is 40% of the final damage, truncated: 60 gives 24, and a 1-point hit
			// gives 0. The heal text is overwritten rather than added to, and this method does not
			// change the caster's HP.
			ziji_xixue.text = ((int)(damage * 0.4)).ToString();


			// The next-target walk is the same as in the other routines; with the loop ending
			// after this pass, it only decides whether the break fires.
			if(enemy_num <= 10)
			{
				n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				while(int.Parse(enemy_HP_2.text) <= 0)
				{
					n1 = (n1 + 1) > 10 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			else
			{
				n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
				Text enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
				while(int.Parse(enemy_HP_2.text) <= 0)
				{

					n1 = (n1 + 1) > 20 ? n1 - 9 : n1 + 1;
					enemy_HP_2 = GameObject.Find("zhandoudanwei" + n1).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>(); 
					if(n1 == enemy_num)
					{
						break;
					}

				}
			}
			if(n1 == enemy_num)
			{
				break;
			}
		}
	}

}
