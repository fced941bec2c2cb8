/*
 * Computes and displays damage numbers for physical attacks and skills between battle units. Each
 * unit is a scene object named zhandoudanwei plus its index, and its state is held as text in
 * child Text and Slider components: a comma-separated stat list, current and max HP and MP, an
 * operation label (caozuo) and a damage label. Each method looks up attacker n and target
 * enemy_num, parses their stats, computes a raw value, passes it through shanghaijieguo, clamps it
 * to at least 1 and writes it into the receiving unit's damage label. The skill methods also spend
 * HP or MP from the attacker's labels and update its bars. The multi-target skills walk forward
 * through indices 1 to 10 or 11 to 20, whichever range holds enemy_num.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;


public partial class zhandou : MonoBehaviour
{

    /// <summary>
    /// Trades blows. It deals a times-scaled hit to enemy_num and computes the counter hit that
    /// enemy_num deals back to n, writing each into the receiving unit's damage label in red. It
    /// spends ziji_level MP but changes no HP label itself.
    /// </summary>
    private void zhenfengxiangdui(int ziji_level, int n, int enemy_num) /*n代表自己*/
    {
        // GameObject.Find returns null when no active object matches, so a missing or inactive
        // unit makes these chained lookups throw.
        Text shanghai = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("damage").gameObject.GetComponent<Text>();
        Text shanghai_ziji = GameObject.Find("zhandoudanwei" + n).transform.Find("damage").gameObject.GetComponent<Text>();
        Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
        Text diren_shuxing = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("shuxing").gameObject.GetComponent<Text>();

        Text diren_shenming_icon = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text ziji_shenming_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text ziji_mofa_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text diren_shenming = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
        Text ziji_mofa = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider diren_shenming_shu = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
        Slider ziji_mofa_value = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text number_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text diren_name = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        // times is int.Parse of getnumber applied to the first space-separated word of the caozuo
        // label, and it throws if that result is not an integer.
        int times = int.Parse(getnumber(caozuo.text.Split(' ')[0]));
        shanghai.color = new Color(1.0f, 0f, 0f, 1.0f);
        ziji_mofa_icon.text = (int.Parse(ziji_mofa_icon.text) - ziji_level).ToString();
        // The bar value is current MP over max MP, times 100, truncated; for example, 45 of 60 MP
        // gives 75.
        ziji_mofa_value.value = (int)(float.Parse(ziji_mofa_icon.text) / float.Parse(getnumber(ziji_mofa.text)) * 100);
        int shanghai_number = 0;
        shanghai.color = new Color(1.0f, 0f, 0f, 1.0f);
        // Field 2 of the attacker's stats is scaled by 1.25 plus 0.05 per times, half the level is
        // added, and field 4 of the target's stats is subtracted; 0 or less becomes 1. Example:
        // field 2 = 40, times = 2, level 10 and target field 4 = 20 give 40 * 1.35 + 5 - 20 = 39.
        shanghai_number = int.Parse(ziji_shuxing.text.Split(',')[2]) * (times * 0.05f + 1.25) + ziji_level * 0.5 - int.Parse(diren_shuxing.text.Split(',')[4]) > 0 ? (int)(int.Parse(ziji_shuxing.text.Split(',')[2]) * (times * 0.05f + 1.25) + ziji_level * 0.5 - int.Parse(diren_shuxing.text.Split(',')[4])) : 1;
        // shanghaijieguo can still move the value using the stat and skill texts, so the floor of
        // 1 is applied again after it.
        shanghai_number = shanghaijieguo(0, shanghai_number, ziji_shuxing.text, ziji_jineng.text, n, enemy_num);
        shanghai_number = shanghai_number < 1 ? 1 : shanghai_number;
        shanghai.text = shanghai_number.ToString();

        // The counter hit is the target's field 2 minus the attacker's field 4, scaled by (times +
        // 5) / 10. With fields 30 and 10 and times = 2 it is (int)(0.7 * 20) = 14; a difference of
        // 0 or less gives 1.
        shanghai_number = int.Parse(diren_shuxing.text.Split(',')[2]) - int.Parse(ziji_shuxing.text.Split(',')[4]) > 0 ? (int)(((times + 5f) / 10f) * (int.Parse(diren_shuxing.text.Split(',')[2]) - int.Parse(ziji_shuxing.text.Split(',')[4]))) : 1;
        Text diren_jineng = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("jineng").gameObject.GetComponent<Text>();
        // The roles are swapped here so the adjustment sees enemy_num as the attacker and n as the
        // target.
        shanghai_number = shanghaijieguo(0, shanghai_number, diren_shuxing.text, diren_jineng.text, enemy_num, n);
        shanghai_number = shanghai_number < 1 ? 1 : shanghai_number;
        shanghai_ziji.text = shanghai_number.ToString();
        shanghai_ziji.color = new Color(1.0f, 0f, 0f, 1.0f);
    }
    /// <summary>
    /// Plain attack on enemy_num. It spends no HP or MP, and its result replaces the target's
    /// damage label instead of being appended as the skills do.
    /// </summary>
    private void putonggongji(int ziji_level, int n, int enemy_num)
    {
        Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();
        Text diren_shuxing = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("shuxing").gameObject.GetComponent<Text>();

        Text ziji_mofa_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_mofa = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_mofa_value = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text number_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text diren_name = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text shanghai = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("damage").gameObject.GetComponent<Text>();
        Text diren_shenming_icon = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        shanghai.color = new Color(1.0f, 0f, 0f, 1.0f);
        // ziji_level / 2 is integer division, so level 15 adds 7. With field 2 = 40 and target
        // field 4 = 20 the raw damage is 27, and 0 or less becomes 1.
        int damage = int.Parse(ziji_shuxing.text.Split(',')[2]) + ziji_level / 2 - int.Parse(diren_shuxing.text.Split(',')[4]) > 0 ? int.Parse(ziji_shuxing.text.Split(',')[2]) + ziji_level / 2 - int.Parse(diren_shuxing.text.Split(',')[4]) : 1;
        damage = shanghaijieguo(0, damage, ziji_shuxing.text, ziji_jineng.text, n, enemy_num);
        damage = damage < 1 ? 1 : damage;
        // The number is written followed by one space.
        shanghai.text = damage.ToString() + " ";
    }
    /// <summary>
    /// Three-hit skill on enemy_num paid for with the attacker's HP. It subtracts times * 5 *
    /// consume_HP from the current HP label, appends three hit values to the target's damage label,
    /// then moves diren_numbers to the next living unit in the target's range.
    /// </summary>
    private void pojun(float consume_HP, int ziji_level, int n, int enemy_num)
    {
        Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();

        Text ziji_mofa_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_mofa = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_mofa_value = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text number_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        Text diren_shenming_icon = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text ziji_shenming_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text ziji_shenming = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
        Slider ziji_shenming_shu = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
        int times = int.Parse(getnumber(caozuo.text.Split(' ')[0]));
        int damage_number = 0;
        int diren_numbers = enemy_num;
        // Nothing in this body decrements number, so it runs once; the same loop shape is what
        // lets lianpo repeat.
        for (int number = 0; number < 1; number++)
        {
            // The HP cost is truncated after multiplying; times = 2 and consume_HP = 1.5 cost 15
            // HP.
            ziji_shenming_icon.text = (int.Parse(ziji_shenming_icon.text) - (int)(times * 5 * consume_HP)).ToString();
            ziji_shenming_shu.value = (int)(float.Parse(ziji_shenming_icon.text) / float.Parse(getnumber(ziji_shenming.text)) * 100);
            // The target-side labels are looked up from diren_numbers inside the loop, so each
            // pass reads the unit it currently aims at.
            Text shanghai = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("damage").gameObject.GetComponent<Text>();
            Text diren_shuxing = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text diren_name = GameObject.Find("zhandoudanwei" + diren_numbers ).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            shanghai.color = new Color(1.0f, 0f, 0f, 1.0f);
            // The hits scale field 2 by 0.8, 0.9 and 1.0, add 3 per times and subtract target
            // field 4. A raw value of 1 or less becomes 1 here, while the plain attack's test is >
            // 0. With field 2 = 40, times = 2 and field 4 = 20 the hits are 18, 22 and 26.
            damage_number = int.Parse(ziji_shuxing.text.Split(',')[2]) * 0.8 + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4]) > 1 ? (int)(int.Parse(ziji_shuxing.text.Split(',')[2]) * 0.8 + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4])) : 1;
            damage_number = shanghaijieguo(0, damage_number, ziji_shuxing.text, ziji_jineng.text, n, diren_numbers);
            damage_number = damage_number < 1 ? 1 : damage_number;
            // The values are appended to whatever the damage label already holds: the first with
            // no separator, the next two each after a space. A label that starts out empty ends as
            // "18 22 26".
            shanghai.text += damage_number.ToString();
            damage_number = int.Parse(ziji_shuxing.text.Split(',')[2]) * 0.9 + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4]) > 1 ? (int)(int.Parse(ziji_shuxing.text.Split(',')[2]) * 0.9 + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4])) : 1;
            damage_number = shanghaijieguo(0, damage_number, ziji_shuxing.text, ziji_jineng.text, n, diren_numbers);
            damage_number = damage_number < 1 ? 1 : damage_number;
            shanghai.text += " " + damage_number.ToString();
            // The 1.0 hit is plain integer arithmetic, so it needs no cast.
            damage_number = int.Parse(ziji_shuxing.text.Split(',')[2]) + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4]) > 1 ? int.Parse(ziji_shuxing.text.Split(',')[2]) + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4]) : 1;
            damage_number = shanghaijieguo(0, damage_number, ziji_shuxing.text, ziji_jineng.text, n, diren_numbers);
            damage_number = damage_number < 1 ? 1 : damage_number;
            shanghai.text += " " + damage_number.ToString();
            // An enemy_num of 10 or less selects the range 1 to 10, and anything larger selects 11
            // to 20; the next-target search stays inside that range.
            if (enemy_num <= 10) {
                // Steps forward and wraps within the range: 10 becomes 10 - 9 = 1, and any other
                // index just adds one.
                diren_numbers = (diren_numbers + 1 > 10 ? (diren_numbers - 9) : (diren_numbers + 1));
                Text diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                // Units whose current HP label is 0 or below are skipped. Arriving at enemy_num
                // again stops the scan, so it cannot loop forever when the rest of the range is at
                // 0 HP.
                while (int.Parse(diren_hp.text) <= 0) {
                    diren_numbers = (diren_numbers + 1 > 10 ? (diren_numbers - 9) : (diren_numbers + 1));
                    diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (diren_numbers == enemy_num) {
                        break;
                    }
                }
            }
            else {
                // In the 11 to 20 range the same arithmetic maps 20 to 11.
                diren_numbers = (diren_numbers + 1 > 20 ? (diren_numbers - 9) : (diren_numbers + 1));
                Text diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(diren_hp.text) <= 0) {
                    diren_numbers = (diren_numbers + 1 > 20 ? (diren_numbers - 9) : (diren_numbers + 1));
                    diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (diren_numbers == enemy_num) {
                        break;
                    }
                }
            }
            // Being back at the first target means no other living unit was found, so the loop
            // ends.
            if (diren_numbers == enemy_num) {
                break;
            }
        }
    }
    /// <summary>
    /// Chain skill. Each pass hits one target and pays times * consume_MP MP. A further pass runs
    /// on the next living unit in the range when the hit is at least that target's current HP and
    /// at least times MP remain.
    /// </summary>
    private void lianpo(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();

        Text ziji_mofa_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_mofa = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_mofa_value = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text number_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        Text ziji_shenming_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text ziji_shenming = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
        Slider ziji_shenming_shu = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
        // times is read once, before the loop, so every chained pass uses the same cost and bonus.
        int times = int.Parse(getnumber(caozuo.text.Split(' ')[0]));
        int damage_number = 0;
        int diren_numbers = enemy_num;
        for (int number = 0; number < 1; number++)
        {
            // MP is charged inside the loop, so every chained hit costs again; times = 3 with
            // consume_MP = 2.5 costs (int)7.5 = 7 per pass.
            ziji_mofa_icon.text = (int.Parse(ziji_mofa_icon.text) - (int)(times * consume_MP)).ToString();
            ziji_mofa_value.value = (int)(float.Parse(ziji_mofa_icon.text) / float.Parse(getnumber(ziji_mofa.text)) * 100);
            // Each pass looks up the labels of the unit diren_numbers now points to.
            Text shanghai = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("damage").gameObject.GetComponent<Text>();
            Text diren_shuxing = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text diren_name = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            // The target's current HP is read so the chain test can compare the damage against it;
            // this method does not change that label.
            Text diren_shenming_icon_shu = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
            shanghai.color = new Color(1.0f, 0f, 0f, 1.0f);
            // The raw value is 1.2 times (field 2 + 3 per times - target field 4), truncated, or 1
            // when the bracket is 1 or less. For example, 40, times = 2 and 20 give (int)31.2 =
            // 31.
            damage_number = int.Parse(ziji_shuxing.text.Split(',')[2]) + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4]) > 1 ? (int)(1.2 * (int.Parse(ziji_shuxing.text.Split(',')[2]) + 3 * times - int.Parse(diren_shuxing.text.Split(',')[4]))) : 1;
            damage_number = shanghaijieguo(0, damage_number, ziji_shuxing.text, ziji_jineng.text, n, diren_numbers);
            damage_number = damage_number < 1 ? 1 : damage_number;
            // Each pass appends to its current target's own damage label, with no separator.
            shanghai.text += damage_number.ToString();
            // Decrementing number cancels the loop increment, so another pass runs on the next
            // target. For example, 31 damage against 30 HP with MP still at or above times
            // continues the chain, while 31 against 40 HP stops it.
            if (damage_number >= int.Parse(diren_shenming_icon_shu.text) && int.Parse(ziji_mofa_icon.text) >= times) {
                number--;
            }
            // The next target is chosen before the repeat decision takes effect, using the same
            // wrap-and-skip search as pojun.
            if (enemy_num <= 10) {
                diren_numbers = (diren_numbers + 1 > 10 ? (diren_numbers - 9) : (diren_numbers + 1));
                Text diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(diren_hp.text) <= 0) {
                    diren_numbers = (diren_numbers + 1 > 10 ? (diren_numbers - 9) : (diren_numbers + 1));
                    diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (diren_numbers == enemy_num) {
                        break;
                    }
                }
            }
            else {
                diren_numbers = (diren_numbers + 1 > 20 ? (diren_numbers - 9) : (diren_numbers + 1));
                Text diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(diren_hp.text) <= 0) {
                    diren_numbers = (diren_numbers + 1 > 20 ? (diren_numbers - 9) : (diren_numbers + 1));
                    diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (diren_numbers == enemy_num) {
                        break;
                    }
                }
            }
            // Returning to enemy_num ends the chain. Each pass moves forward at least one unit, so
            // a chain visits each unit of the range at most once.
            if (diren_numbers == enemy_num) {
                break;
            }
        }
    }
    /// <summary>
    /// Single-target skill that spends times * consume_MP MP. It deals 1.5 times a value in which
    /// only part of the target's field 4 counts, then moves diren_numbers to the next living unit.
    /// The body runs once because number is never decremented.
    /// </summary>
    private void beici(float consume_MP, int ziji_level, int n, int enemy_num)
    {
        Text ziji_shuxing = GameObject.Find("zhandoudanwei" + n).transform.Find("shuxing").gameObject.GetComponent<Text>();
        Text ziji_jineng = GameObject.Find("zhandoudanwei" + n).transform.Find("jineng").gameObject.GetComponent<Text>();

        Text ziji_mofa_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("dangqian_MP").gameObject.GetComponent<Text>();
        Text ziji_mofa = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("max_MP").gameObject.GetComponent<Text>();
        Slider ziji_mofa_value = GameObject.Find("zhandoudanwei" + n).transform.Find("MP").transform.Find("mana_value").gameObject.GetComponent<Slider>();
        Text number_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("pet_number").gameObject.GetComponent<Text>();
        Text ziji_name = GameObject.Find("zhandoudanwei" + n).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
        Text caozuo = GameObject.Find("zhandoudanwei" + n).transform.Find("caozuo").gameObject.GetComponent<Text>();
        Text diren_shenming_icon = GameObject.Find("zhandoudanwei" + enemy_num).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text ziji_shenming_icon = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
        Text ziji_shenming = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("max_HP").gameObject.GetComponent<Text>();
        Slider ziji_shenming_shu = GameObject.Find("zhandoudanwei" + n).transform.Find("HP").transform.Find("life_value").gameObject.GetComponent<Slider>();
        // times comes from the caozuo label as in the other skills and drives both the MP cost and
        // the defence weighting below.
        int times = int.Parse(getnumber(caozuo.text.Split(' ')[0]));
        int damage_number = 0;
        int diren_numbers = enemy_num;
        for (int number = 0; number < 1; number++)
        {
            // The MP label is reduced before the bar is recomputed, so the bar reflects the cost
            // of this cast.
            ziji_mofa_icon.text = (int.Parse(ziji_mofa_icon.text) - (int)(times * consume_MP)).ToString();
            ziji_mofa_value.value = (int)(float.Parse(ziji_mofa_icon.text) / float.Parse(getnumber(ziji_mofa.text)) * 100);
            Text shanghai = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("damage").gameObject.GetComponent<Text>();
            Text diren_shuxing = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("shuxing").gameObject.GetComponent<Text>();
            Text diren_name = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("zhandoudanwei_name").gameObject.GetComponent<Text>();
            shanghai.color = new Color(1.0f, 0f, 0f, 1.0f);
            // Target field 4 is weighted by 1 - (100 + times) * 0.003, so times = 0 keeps 70% of
            // it and each point of times removes 0.3% more; each level adds 3. With field 2 = 40,
            // level 10, times = 2 and field 4 = 20: 40 + 30 - 0.694 * 20 = 56.12, and times 1.5
            // gives 84.
            damage_number = int.Parse(ziji_shuxing.text.Split(',')[2]) + 3 * ziji_level - (1 - ((100 + times) * 0.003)) * int.Parse(diren_shuxing.text.Split(',')[4]) > 1 ? (int)(1.5 * (int.Parse(ziji_shuxing.text.Split(',')[2]) + 3 * ziji_level - (1 - ((100 + times) * 0.003)) * int.Parse(diren_shuxing.text.Split(',')[4]))) : 1;
            damage_number = shanghaijieguo(0, damage_number, ziji_shuxing.text, ziji_jineng.text, n, diren_numbers);
            damage_number = damage_number < 1 ? 1 : damage_number;
            shanghai.text += damage_number.ToString();
            // Uses the same forward wrap within 1 to 10 or 11 to 20, skipping units at 0 HP or
            // below and stopping when it reaches enemy_num again.
            if (enemy_num <= 10) {
                diren_numbers = (diren_numbers + 1 > 10 ? (diren_numbers - 9) : (diren_numbers + 1));
                Text diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(diren_hp.text) <= 0) {
                    diren_numbers = (diren_numbers + 1 > 10 ? (diren_numbers - 9) : (diren_numbers + 1));
                    diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (diren_numbers == enemy_num) {
                        break;
                    }
                }
            }
            else {
                diren_numbers = (diren_numbers + 1 > 20 ? (diren_numbers - 9) : (diren_numbers + 1));
                Text diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                while (int.Parse(diren_hp.text) <= 0) {
                    diren_numbers = (diren_numbers + 1 > 20 ? (diren_numbers - 9) : (diren_numbers + 1));
                    diren_hp = GameObject.Find("zhandoudanwei" + diren_numbers).transform.Find("HP").transform.Find("dangqian_HP").gameObject.GetComponent<Text>();
                    if (diren_numbers == enemy_num) {
                        break;
                    }
                }
            }
            // Ends the loop when the search has come back to the first target.
            if (diren_numbers == enemy_num) {
                break;
            }
        }
    }
}
