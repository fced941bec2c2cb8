/*
 * Resolves one battle unit's action for a turn, working through scene objects named
 * "zhandoudanwei1" to "zhandoudanwei20", whose child Text and Slider components hold each unit's
 * HP, MP, stats, state, skill list and chosen action. jineng_damage first scans the actor's skill
 * list for cost and inspiration modifiers. It then settles which skill and which target slot
 * apply: units above slot 10 draw both at random, while the others read them from their action
 * text. Finally it dispatches on the skill name to a per-skill method such as putonggongji,
 * hufenghuanyu or guwu. Slots 1–10 and 11–20 act as two opposing halves, and almost every branch
 * moves the target into the proper half and steps past units whose HP text is zero or below. When
 * a cost or inspiration check fails, most branches make a basic attack instead, and the method
 * returns 1 only after a successful follow-up roll on a "连击" or "法术连击" entry.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System;
public partial class zhandou : MonoBehaviour
{
	/// <summary>
	/// Handles the unit in slot n and returns 1 when a combo roll succeeds, otherwise 0. Its side
	/// effects land on scene texts, on the shared "linggan" and "linggan_rate" counters and on the
	/// save object deserialized below. It needs the action text to have a second whitespace token
	/// whenever n is 10 or less, and every HP, MP and level text it reads must parse as an integer,
	/// or int.Parse throws.
	/// </summary>
	public int jineng_damage(int n)
	{
		// Scratch integer with several uses: the random skill index in the branch for slots above
		// 10, then the new MP and stat values in the self-buff cases, and the new counter values
		// in "聚灵" and "源源不绝".
		int number;
		// Target slot. Each of the three branches below assigns it before it is used, and many
		// switch cases move it again.
		int y;
		// The action text holds "entry target": the skill entry as its first whitespace token and
		// a slot number or "随机" as its second.
		Text actionText = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
		// Comma-separated skill entries. The same text is scanned again for modifiers, the random
		// skill draw, matching the chosen entry and the combo levels.
		Text skillsText = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
		// Split() with no arguments splits on whitespace, so s starts as the entry part of the
		// action. Later steps may replace it with a full list entry or with "普通攻击".
		string s = actionText.text.Split()[0];
		// All three factors start at 1. hpFactor and mpFactor scale the HP- and MP-based cost
		// checks and are passed to the skill methods. inspirationFactor goes only to the skills
		// that depend on "linggan".
		float hpFactor = 1f;
		float mpFactor = 1f;
		float inspirationFactor = 1f;
		// When set, the inspiration-based cases pass their threshold with any non-negative
		// "linggan" value, so 0 is enough.
		bool freeInspiration = false;
		string[] skillList = skillsText.text.Split(',');
		// Each entry is tested on its own with Contains, so repeated modifiers compound. Two "慧心"
		// entries give mpFactor = 1 × 0.8 × 0.8 = 0.64, and a factor once set to 0 stays 0 under
		// later multiplications.
		foreach (string skill in skillList)
		{
			if (skill.Contains("慧心"))
			{
				mpFactor *= 0.8f;
			}
			if (skill.Contains("沸血"))
			{
				hpFactor *= 0.8f;
			}
			if (skill.Contains("诡道"))
			{
				freeInspiration = true;
			}
			// Because && binds tighter than ||, this reads as (entry contains "奇才" and a 20% roll
			// succeeds) or n > 10. For any unit above slot 10, inspirationFactor therefore becomes
			// 0 on the first entry, whatever the entry's name.
			if (skill.Contains("奇才") && UnityEngine.Random.value * 100f < 20f || n > 10)
			{
				inspirationFactor = 0f;
			}
			// Each matching entry makes its own roll of about 20%, since Random.value × 100 < 20.
			// A hit zeroes mpFactor, which turns every mpFactor-scaled MP requirement below into 0
			// (or "more than 0" for "神怒").
			if (skill.Contains("禅意") && UnityEngine.Random.value * 100f < 20f)
			{
				mpFactor = 0f;
			}
			// Same roll for hpFactor. A hit makes the "血祭", "破军" and "清晰术" HP checks reduce to
			// their bare comparison against zero.
			if (skill.Contains("金刚") && UnityEngine.Random.value * 100f < 20f)
			{
				hpFactor = 0f;
			}
		}
		// Units above slot 10 ignore the skill and target in their action text. A listed skill
		// entry and a living target in slots 1–10 are drawn at random and written back into the
		// action text.
		if (n > 10)
		{
			bool picked = false;
			do
			{
				// Random.value lies in [0, 1], so scaling by Length − 0.0001 and truncating gives
				// an index from 0 to Length − 1 even when value is exactly 1. With 4 entries the
				// largest product is 3.9996, which truncates to 3.
				number = (int)(UnityEngine.Random.value * (skillsText.text.Split(',').Length - 0.0001));
				// The draw repeats until getstring of the chosen entry is one of the names listed
				// in the switch. An entry such as a pure modifier is simply redrawn, and the loop
				// ends only when a listed name comes up.
				string skillName = getstring(skillsText.text.Split(',')[number]);
				switch (skillName)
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
				case "惊涛骇浪":
				case "横扫千军":
				case "穿山碎岳":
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
					// picked is the only exit from the do-while, and only these case labels set
					// it.
					picked = true;
					break;
				}
			}
			while (!picked);
			// Truncating value × 9.99999 + 1 gives a slot from 1 to 10. At value 1 this is
			// 10.99999, which truncates to 10.
			y = (int)(UnityEngine.Random.value * 9.99999 + 1.0);
			Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
				.gameObject.GetComponent<Text>();
			// Steps forward until a slot's HP text parses above zero, wrapping from 10 back to 1
			// through y − 9. For example, if slot 9 and slot 10 are both dead, the walk goes 9 →
			// 10 → 1.
			while (int.Parse(candidateHp.text) <= 0)
			{
				y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
				candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
			}
			// s becomes the whole drawn entry, so the switch below dispatches on getstring of that
			// entry.
			s = skillsText.text.Split(',')[number];
			actionText.text = s + " " + y;
		}
		else if (actionText.text.Split()[1] == "随机")
		{
			// The "随机" target picks a slot from 11 to 20 the same way, and the walk then wraps
			// from 20 back to 11. This only happens for slots 1–10, because units above 10 took
			// the branch above.
			y = (int)(UnityEngine.Random.value * 9.99999 + 11.0);
			Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
				.gameObject.GetComponent<Text>();
			while (int.Parse(candidateHp.text) <= 0)
			{
				y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
				candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
			}
		}
		else
		{
			// Any other second token is parsed as the slot number itself, and a non-numeric token
			// throws.
			y = int.Parse(actionText.text.Split()[1]);
		}
		// These lookups are made once for the caster n and for the target y as it stands here.
		// Switch branches that later move y do not refresh the target-side references taken on
		// these lines.
		Text selfStats = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
		Text targetStats = GameObject.Find("zhandoudanwei" + y).transform.Find("shuxing").gameObject.GetComponent<Text>();
		Text targetHpText = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
			.gameObject.GetComponent<Text>();
		// selfMp is the MP text that every MP requirement in the switch compares against. The buff
		// cases write the reduced value back into it.
		Text selfMp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP")
			.gameObject.GetComponent<Text>();
		// selfHp and selfMaxHp feed the HP-based checks. getnumber is applied to the max text
		// before parsing it.
		Text selfHp = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP")
			.gameObject.GetComponent<Text>();
		Text selfMaxHp = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("max_HP")
			.gameObject.GetComponent<Text>();
		Text targetMaxHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("max_HP")
			.gameObject.GetComponent<Text>();
		Text selfMaxMp = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP")
			.gameObject.GetComponent<Text>();
		Slider targetHpSlider = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("life_value")
			.gameObject.GetComponent<Slider>();
		// The slider is updated only by the self-buff cases, as a percentage of max MP.
		Slider selfMpSlider = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value")
			.gameObject.GetComponent<Slider>();
		// For slots 6–10, this text gives the index into save.pet used for the level.
		Text petNumber = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
		Text selfName = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
		// Space-separated status markers. The "天神护体" and "战神护体" cases refuse to cast again while
		// their marker is present, and append it when they do cast.
		Text stateText = GameObject.Find("zhandoudanwei" + n).transform.Find("state").gameObject.GetComponent<Text>();
		Text targetName = GameObject.Find("zhandoudanwei" + y).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
		// The save is deserialized from the JSON text on the "loaddata" object with LitJson on
		// every call. The assignments to save.zhandou_caozuo below change only this object.
		Saveplayer save = JsonMapper.ToObject<Saveplayer>(GameObject.Find("loaddata").GetComponent<Text>().text);
		// The three ranges below cover every integer n, so level is always reassigned. Slots up to
		// 5 read the player level, slots 6–10 read the pet record, and slots above 10 read the
		// shared "zhandou_level" text.
		int level = 0;
		if (n > 5 && n <= 10)
		{
			// The pet record is split on '#', and its fourth field (index 3) is parsed as the
			// level.
			level = int.Parse(save.pet[int.Parse(petNumber.text)].Split('#')[3]);
		}
		else if (n <= 5)
		{
			// player_canzhan maps slot n (1–5, at index n − 1) to an index into player_level.
			level = save.player_level[save.player_canzhan[n - 1]];
		}
		else if (n > 10)
		{
			// Every unit above slot 10 shares the single value in "zhandou_level".
			level = int.Parse(GameObject.Find("zhandou_level").GetComponent<Text>().text);
		}
		// Only slots 1–10 have their action matched against their own skill list and recorded in
		// save.zhandou_caozuo[n − 1], an index from 0 to 9.
		if (n <= 10)
		{
			// Contains is a substring test over the whole comma-joined list, not a comparison
			// against whole entries.
			if (skillsText.text.Contains(s) && s != "普通攻击")
			{
				string[] entries = skillsText.text.Split(',');
				foreach (string entry in entries)
				{
					// Entries are matched by comparing getstring of each side. If several entries
					// match, the last one wins, and the action becomes that entry followed by the
					// original target token.
					if (getstring(entry) == getstring(s))
					{
						actionText.text = entry + " " + actionText.text.Split()[1];
					}
				}
				save.zhandou_caozuo[n - 1] = actionText.text;
			}
			else if (!skillsText.text.Contains(s))
			{
				// A skill not found in the list is replaced by "普通攻击1" with the same target token.
				// s is reset so that the switch takes the basic-attack case.
				actionText.text = "普通攻击1 " + actionText.text.Split()[1];
				s = "普通攻击";
				save.zhandou_caozuo[n - 1] = actionText.text;
			}
		}
		// shifa shows the caster's displayed skill name. Each case writes its own name first, and
		// any case that ends up making a basic attack overwrites it with "普通攻击".
		Text shifa = GameObject.Find("zhandoudanwei" + n).transform.Find("shifabeijing").transform.Find("shifa")
			.gameObject.GetComponent<Text>();
		// Dispatch is on getstring(s). A name with no matching case changes nothing further and
		// falls through to return 0.
		switch (getstring(s))
		{
		// The basic attack has no cost check.
		case "普通攻击":
		{
			shifa.text = "普通攻击";
			// Offensive retargeting: for slots 1–10, a target in their own half is shifted to the
			// matching enemy slot (3 becomes 13). The living-unit walk then wraps 20 back to 11.
			// Units above 10 already hold a living target in 1–10 from the random draw.
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// putonggongji receives the level, the attacker and the final target.
			putonggongji(level, n, y);
			int comboLevel = 0;
			// Scans every entry, so the number of the last "连击" entry is used as the combo level.
			for (int i = 0; i < skillsText.text.Split(',').Length; i++)
			{
				if (getstring(skillsText.text.Split(',')[i]) == "连击")
				{
					comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
				}
			}
			// The chance is (5 + L) / 25. For L = 3 this gives 8/25 = 32%. An L of 0 or no entry
			// at all skips the roll, and returning 1 here skips the final return 0.
			if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
			{
				return 1;
			}
			break;
		}
		// The MP requirement is 5 × level and is not scaled by mpFactor. At level 12 it needs 60
		// MP. This method only compares the MP and does not subtract it.
		case "呼风唤雨":
		{
			shifa.text = "呼风唤雨";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 5 * level)
			{
				hufenghuanyu(level, n, y);
				// The spell combo level comes from the last "法术连击" entry and is read only after
				// the spell itself ran.
				int spellComboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "法术连击")
					{
						spellComboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				// The chance is (5 + L) / 50, half the basic-attack odds. For L = 3 this gives
				// 16%.
				if (spellComboLevel > 0 && UnityEngine.Random.value * 50f < 5f + spellComboLevel)
				{
					return 1;
				}
			}
			else
			{
				// With too little MP the unit attacks the same target instead, and the roll uses
				// "连击" rather than "法术连击".
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "焚魔烈焰":
		{
			// Same flow as "呼风唤雨", but the requirement is 3 × level MP, so level 12 needs 36.
			shifa.text = "焚魔烈焰";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 3 * level)
			{
				fenmolieyan(level, n, y);
				int spellComboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "法术连击")
					{
						spellComboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (spellComboLevel > 0 && UnityEngine.Random.value * 50f < 5f + spellComboLevel)
				{
					return 1;
				}
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "涌泉之恨":
		{
			// Same flow with a requirement of 2 × level MP.
			shifa.text = "涌泉之恨";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 2 * level)
			{
				yongquanzhihen(level, n, y);
				int spellComboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "法术连击")
					{
						spellComboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (spellComboLevel > 0 && UnityEngine.Random.value * 50f < 5f + spellComboLevel)
				{
					return 1;
				}
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "针锋相对":
		{
			// Requirement of level MP. A successful cast makes no combo roll, so this case can
			// only return 1 through the basic attack.
			shifa.text = "针锋相对";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= level)
			{
				zhenfengxiangdui(level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "赏善罚恶":
		{
			// Same as "针锋相对": level MP, no combo roll on a successful cast.
			shifa.text = "赏善罚恶";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= level)
			{
				shangshanfae(level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "雷霆万钧":
		{
			// The requirement scales with the number getnumber finds in the action's first token
			// and with mpFactor: 5 × 0.8 × 4 = 16 MP. By this point the first token has been
			// replaced with the matched or drawn list entry.
			shifa.text = "雷霆万钧";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 5f * mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				leitingwanjun(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "神怒":
		{
			shifa.text = "神怒";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// This check uses a strict greater-than: with 2 × 1 × 3 = 6, exactly 6 MP fails. If
			// mpFactor was zeroed, any MP above 0 passes.
			if (int.Parse(selfMp.text) > 2f * mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				shennu(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "血祭":
		{
			shifa.text = "血祭";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// HP must exceed hpFactor × 0.1 × max HP. A max of 500 needs more than 50 HP, and a
			// zeroed hpFactor needs only more than 0.
			if (int.Parse(selfHp.text) > hpFactor * 0.1 * int.Parse(getnumber(selfMaxHp.text)))
			{
				xueji(hpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "天神护体":
		{
			// A self buff: the target is not adjusted before the check, and the effect is applied
			// here rather than through a separate method.
			shifa.text = "天神护体";
			// Casting needs MP of at least mpFactor × number, and the state text must not already
			// contain the marker, so the buff cannot be stacked.
			if (int.Parse(selfMp.text) >= mpFactor * int.Parse(getnumber(actionText.text.Split()[0])) && !stateText.text.Contains("天神护体"))
			{
				// The cost is truncated to an integer: 6 × 0.8 = 4.8 costs 4, taking 100 MP down
				// to 96.
				number = int.Parse(selfMp.text) - (int)(int.Parse(getnumber(actionText.text.Split()[0])) * mpFactor);
				selfMp.text = number.ToString();
				// The slider is set to the percentage of max MP, truncated: 96 of 200 gives 48.
				selfMpSlider.value = (int)(int.Parse(selfMp.text) / float.Parse(getnumber(selfMaxMp.text)) * 100f);
				stateText.text += " 天神护体1";
				string[] stats = selfStats.text.Split(',');
				// Stats field 3 gains twice the number, so 6 adds 12. Rebuilding the text keeps
				// exactly the first eight comma fields, and a list with fewer than eight throws.
				number = int.Parse(stats[3]) + int.Parse(getnumber(actionText.text.Split()[0])) * 2;
				stats[3] = number.ToString();
				selfStats.text = stats[0] + "," + stats[1] + "," + stats[2] + "," + stats[3] + "," + stats[4] + "," + stats[5] + "," + stats[6] + "," + stats[7] + "";
			}
			else
			{
				shifa.text = "普通攻击";
				// The basic-attack path here retargets only when slots 1–10 aimed at their own
				// half. A target already in 11–20 is used without the living-unit walk.
				if (n <= 10 && y <= 10)
				{
					y += 10;
					Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
					while (int.Parse(candidateHp.text) <= 0)
					{
						y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
						candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
							.gameObject.GetComponent<Text>();
					}
				}
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "破军":
		{
			// Offensive retargeting as in the basic attack, with an HP-based requirement passed to
			// pojun as hpFactor.
			shifa.text = "破军";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// HP must exceed 5 × hpFactor × number. A number of 4 at factor 1 needs more than 20
			// HP.
			if (int.Parse(selfHp.text) > 5f * hpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				pojun(hpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "连破":
		{
			// Offensive case with a requirement of MP of at least mpFactor × number, so a number
			// of 5 at factor 0.8 needs 4 MP.
			shifa.text = "连破";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				lianpo(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "背刺":
		{
			// Same requirement as "连破"; mpFactor is passed on to beici.
			shifa.text = "背刺";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				beici(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "战神护体":
		{
			// Same as "天神护体", except that it checks and appends the "战神护体" marker and raises stats
			// field 4 instead of field 3.
			shifa.text = "战神护体";
			if (int.Parse(selfMp.text) >= mpFactor * int.Parse(getnumber(actionText.text.Split()[0])) && !stateText.text.Contains("战神护体"))
			{
				number = int.Parse(selfMp.text) - (int)(int.Parse(getnumber(actionText.text.Split()[0])) * mpFactor);
				selfMp.text = number.ToString();
				selfMpSlider.value = (int)(int.Parse(selfMp.text) / float.Parse(getnumber(selfMaxMp.text)) * 100f);
				stateText.text += " 战神护体1";
				string[] stats = selfStats.text.Split(',');
				number = int.Parse(stats[4]) + int.Parse(getnumber(actionText.text.Split()[0])) * 2;
				stats[4] = number.ToString();
				selfStats.text = stats[0] + "," + stats[1] + "," + stats[2] + "," + stats[3] + "," + stats[4] + "," + stats[5] + "," + stats[6] + "," + stats[7] + "";
			}
			else
			{
				shifa.text = "普通攻击";
				if (n <= 10 && y <= 10)
				{
					y += 10;
					Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
					while (int.Parse(candidateHp.text) <= 0)
					{
						y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
						candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
							.gameObject.GetComponent<Text>();
					}
				}
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "夺气":
		{
			// Unlike the other offensive cases, the basic attack and its combo roll here run
			// whether or not duoqi ran. The MP shortfall only changes the displayed name.
			shifa.text = "夺气";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				duoqi(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
			}
			putonggongji(level, n, y);
			int comboLevel = 0;
			for (int i = 0; i < skillsText.text.Split(',').Length; i++)
			{
				if (getstring(skillsText.text.Split(',')[i]) == "连击")
				{
					comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
				}
			}
			if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
			{
				return 1;
			}
			break;
		}
		case "春风化雨":
		{
			// Support retargeting keeps the target in the caster's own half. Slots 1–10 aiming at
			// 14 are moved to 4 and walk with a wrap from 10 to 1. Units above 10 aiming at 3 are
			// moved to 13 and walk with a wrap from 20 to 11.
			shifa.text = "春风化雨";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// Needs MP of at least 2 × mpFactor × number. If this fails, the basic attack hits the
			// ally chosen above, because this path does not retarget again.
			if (int.Parse(selfMp.text) >= 2f * mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				chunfenghuayu(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "推拿":
		{
			// Same retargeting and the same 2 × mpFactor × number MP requirement as "春风化雨".
			shifa.text = "推拿";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 2f * mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				tuina(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "舍生取义":
		{
			// Same own-half retargeting, then sheshengquyi runs with hpFactor and no cost check.
			// This case never returns 1.
			shifa.text = "舍生取义";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			sheshengquyi(hpFactor, level, n, y);
			break;
		}
		case "碎心决":
		{
			// Offensive retargeting with a requirement of 3 × mpFactor × number MP, so 3 × 1 × 5
			// needs 15.
			shifa.text = "碎心决";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 3f * mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				suixinjue(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "金身决":
		{
			// Support retargeting with the 2 × mpFactor × number MP requirement.
			shifa.text = "金身决";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 2f * mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				jinshenjue(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "定心决":
		{
			// Same requirement and retargeting as "金身决"; mpFactor is passed to dingxinjue.
			shifa.text = "定心决";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfMp.text) >= 2f * mpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				dingxinjue(mpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "清晰术":
		{
			// A support case whose requirement is on HP, not MP: HP must be at least 3 × hpFactor
			// × number. hpFactor is passed on.
			shifa.text = "清晰术";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			if (int.Parse(selfHp.text) >= 3f * hpFactor * int.Parse(getnumber(actionText.text.Split()[0])))
			{
				qingxishu(hpFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "桃园结义":
		{
			// No target adjustment before the check. The shared "linggan" counter must be at least
			// 5, or freeInspiration must hold with the counter at 0 or above. This method does not
			// deduct the counter.
			shifa.text = "桃园结义";
			Text linggan = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan.text) >= 5 || (freeInspiration && int.Parse(linggan.text) >= 0))
			{
				taoyuanjieyi(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				// As with the buff cases, the basic-attack path retargets only when slots 1–10
				// aimed at their own half.
				if (n <= 10 && y <= 10)
				{
					y += 10;
					Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
					while (int.Parse(candidateHp.text) <= 0)
					{
						y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
						candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
							.gameObject.GetComponent<Text>();
					}
				}
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "回魂咒":
		{
			// Own-half retargeting, then the "linggan" threshold of 3, or freeInspiration with a
			// non-negative value.
			shifa.text = "回魂咒";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			Text linggan2 = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan2.text) >= 3 || (freeInspiration && int.Parse(linggan2.text) >= 0))
			{
				huihunzhou(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "聚灵":
		{
			// Adds 3 to the shared counter with no target and no check, so 4 becomes 7. This case
			// never returns 1.
			shifa.text = "聚灵";
			Text linggan = GameObject.Find("linggan").GetComponent<Text>();
			number = int.Parse(linggan.text) + 3;
			linggan.text = number.ToString();
			break;
		}
		case "源源不绝":
		{
			// Raises "linggan_rate" by 1 but caps it at 3: 2 becomes 3, and 3 stays 3.
			shifa.text = "源源不绝";
			Text lingganRate = GameObject.Find("linggan_rate").GetComponent<Text>();
			number = ((int.Parse(lingganRate.text) + 1 > 3) ? 3 : (int.Parse(lingganRate.text) + 1));
			lingganRate.text = number.ToString();
			break;
		}
		case "铸甲":
		{
			// Own-half retargeting with a "linggan" threshold of 5.
			shifa.text = "铸甲";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			Text linggan2 = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan2.text) >= 5 || (freeInspiration && int.Parse(linggan2.text) >= 0))
			{
				zhujia(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "宁心":
		{
			// Same threshold of 5 and the same retargeting as "铸甲".
			shifa.text = "宁心";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			Text linggan2 = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan2.text) >= 5 || (freeInspiration && int.Parse(linggan2.text) >= 0))
			{
				ningxin(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "打磨":
		{
			// Same threshold of 5 as "铸甲"; inspirationFactor is passed to damo.
			shifa.text = "打磨";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			Text linggan2 = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan2.text) >= 5 || (freeInspiration && int.Parse(linggan2.text) >= 0))
			{
				damo(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "修心":
		{
			// Same threshold of 5; inspirationFactor is passed to xiuxin.
			shifa.text = "修心";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			Text linggan2 = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan2.text) >= 5 || (freeInspiration && int.Parse(linggan2.text) >= 0))
			{
				xiuxin(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "横扫千军":
		{
			// Offensive retargeting with the lowest "linggan" threshold, 1.
			shifa.text = "横扫千军";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			Text linggan2 = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan2.text) >= 1 || (freeInspiration && int.Parse(linggan2.text) >= 0))
			{
				hengsaoqianjun(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "雷暴术":
		{
			// Same offensive retargeting and threshold of 1 as "横扫千军".
			shifa.text = "雷暴术";
			if (n <= 10)
			{
				if (y <= 10)
				{
					y += 10;
				}
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			Text linggan2 = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan2.text) >= 1 || (freeInspiration && int.Parse(linggan2.text) >= 0))
			{
				leibaoshu(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "罗汉":
		{
			// No retargeting before the check, with the highest threshold: "linggan" of 10 or
			// more, or freeInspiration.
			shifa.text = "罗汉";
			Text linggan = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan.text) >= 10 || (freeInspiration && int.Parse(linggan.text) >= 0))
			{
				luohan(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				if (n <= 10 && y <= 10)
				{
					y += 10;
					Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
					while (int.Parse(candidateHp.text) <= 0)
					{
						y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
						candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
							.gameObject.GetComponent<Text>();
					}
				}
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "明王":
		{
			// Same threshold of 10 as "罗汉"; the basic-attack path retargets only within the
			// caster's own half.
			shifa.text = "明王";
			Text linggan = GameObject.Find("linggan").GetComponent<Text>();
			if (int.Parse(linggan.text) >= 10 || (freeInspiration && int.Parse(linggan.text) >= 0))
			{
				mingwang(inspirationFactor, level, n, y);
			}
			else
			{
				shifa.text = "普通攻击";
				if (n <= 10 && y <= 10)
				{
					y += 10;
					Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
					while (int.Parse(candidateHp.text) <= 0)
					{
						y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
						candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
							.gameObject.GetComponent<Text>();
					}
				}
				putonggongji(level, n, y);
				int comboLevel = 0;
				for (int i = 0; i < skillsText.text.Split(',').Length; i++)
				{
					if (getstring(skillsText.text.Split(',')[i]) == "连击")
					{
						comboLevel = int.Parse(getnumber(skillsText.text.Split(',')[i]));
					}
				}
				if (comboLevel > 0 && UnityEngine.Random.value * 25f < 5f + comboLevel)
				{
					return 1;
				}
			}
			break;
		}
		case "唤醒":
		{
			// Own-half retargeting as in the support cases.
			shifa.text = "唤醒";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// If HP is at or below 10 × level, the case ends with no effect and no basic attack.
			// At level 8, the unit needs more than 80 HP.
			if (int.Parse(selfHp.text) <= 10 * level)
			{
				break;
			}
			// huanxing receives hpFactor, even though the check above ignored it.
			huanxing(hpFactor, level, n, y);
			break;
		}
		case "醒神":
		{
			shifa.text = "醒神";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// Same as "唤醒", but the HP floor is 3 × level, so level 8 needs more than 24 HP.
			if (int.Parse(selfHp.text) <= 3 * level)
			{
				break;
			}
			xingshen(hpFactor, level, n, y);
			break;
		}
		case "包扎":
		{
			shifa.text = "包扎";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// The MP must be at least level. Otherwise nothing happens, with no basic attack,
			// although hpFactor is what gets passed on.
			if (int.Parse(selfMp.text) >= level)
			{
				baoza(hpFactor, level, n, y);
			}
			break;
		}
		case "固甲":
		{
			shifa.text = "固甲";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// Needs 2 × level MP; otherwise the case does nothing.
			if (int.Parse(selfMp.text) >= 2 * level)
			{
				gujia(hpFactor, level, n, y);
			}
			break;
		}
		case "鼓舞":
		{
			shifa.text = "鼓舞";
			if (n <= 10 && y > 10)
			{
				y -= 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 10) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			else if (n > 10 && y <= 10)
			{
				y += 10;
				Text candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
					.gameObject.GetComponent<Text>();
				while (int.Parse(candidateHp.text) <= 0)
				{
					y = ((y + 1 <= 20) ? (y + 1) : (y - 9));
					candidateHp = GameObject.Find("zhandoudanwei" + y).transform.Find("HP").transform.Find("dangqian_HP")
						.gameObject.GetComponent<Text>();
				}
			}
			// Same 2 × level MP requirement as "固甲"; hpFactor is passed to guwu.
			if (int.Parse(selfMp.text) >= 2 * level)
			{
				guwu(hpFactor, level, n, y);
			}
			break;
		}
		}
		// Reached by every path except a successful combo roll, including the non-casting cases
		// and any unmatched skill name.
		return 0;
	}
}
