/*
 * Shows the equipped items in the battle screen's six equipment slots, reading them from a save's
 * equipment array, and runs a clock coroutine that updates a time label once per second. Both find
 * their UI objects by name with GameObject.Find, so those objects must exist and be active in the
 * scene when the code runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public partial class zhandou : MonoBehaviour
{
    /// <summary>
    /// Reads six consecutive entries of player_zhuangbei in a fixed slot order: weapon, armor,
    /// helmet, belt, shoes, necklace.
    /// </summary>
    private void zhuangbei_loading(Saveplayer save_player)
    {
        // Selects the block of six entries: 0 gives indices 0 to 5, and 1 would give 6 to 11.
        int luoji_player = 0;
        Text weapon_information = GameObject.Find("wuqi_information").GetComponent<Text>();
        Image weapon = GameObject.Find("wuqi").GetComponent<Image>();
        Text armor_information = GameObject.Find("kaijia_information").GetComponent<Text>();
        Image armor = GameObject.Find("kaijia").GetComponent<Image>();
        Text helmet_information = GameObject.Find("toukui_information").GetComponent<Text>();
        Image helmet = GameObject.Find("toukui").GetComponent<Image>();
        Text belt_information = GameObject.Find("yaodai_information").GetComponent<Text>();
        Image belt = GameObject.Find("yaodai").GetComponent<Image>();
        Text shoes_information = GameObject.Find("xiezi_information").GetComponent<Text>();
        Image shoes = GameObject.Find("xiezi").GetComponent<Image>();
        Text necklace_information = GameObject.Find("xianglian_information").GetComponent<Text>();
        Image necklace = GameObject.Find("xianglian").GetComponent<Image>();
        // The text before the first '#' names the sprite. For example, "sword#5" loads
        // "wupin/sword", and an entry with no '#' uses the whole string. A missing sprite leaves
        // the sprite null.
        weapon.sprite = Resources.Load("wupin/" + save_player.player_zhuangbei[luoji_player * 6].Split('#')[0], typeof(Sprite)) as Sprite;
        armor.sprite = Resources.Load("wupin/" + save_player.player_zhuangbei[luoji_player * 6 + 1].Split('#')[0], typeof(Sprite)) as Sprite;
        helmet.sprite = Resources.Load("wupin/" + save_player.player_zhuangbei[luoji_player * 6 + 2].Split('#')[0], typeof(Sprite)) as Sprite;
        belt.sprite = Resources.Load("wupin/" + save_player.player_zhuangbei[luoji_player * 6 + 3].Split('#')[0], typeof(Sprite)) as Sprite;
        shoes.sprite = Resources.Load("wupin/" + save_player.player_zhuangbei[luoji_player * 6 + 4].Split('#')[0], typeof(Sprite)) as Sprite;
        necklace.sprite = Resources.Load("wupin/" + save_player.player_zhuangbei[luoji_player * 6 + 5].Split('#')[0], typeof(Sprite)) as Sprite;
        // The label shows the raw entry, including any '#' parts.
        weapon_information.text = save_player.player_zhuangbei[luoji_player * 6];
        armor_information.text = save_player.player_zhuangbei[luoji_player * 6 + 1];
        helmet_information.text = save_player.player_zhuangbei[luoji_player * 6 + 2];
        belt_information.text = save_player.player_zhuangbei[luoji_player * 6 + 3];
        shoes_information.text = save_player.player_zhuangbei[luoji_player * 6 + 4];
        necklace_information.text = save_player.player_zhuangbei[luoji_player * 6 + 5];
    }
    /// <summary>
    /// Never ends by itself; it runs until it is stopped or its GameObject is destroyed or
    /// deactivated.
    /// </summary>
    public IEnumerator showtime(int hour,int minute,int second)
    {
        while (true)
        {
            // Scaled time, so Time.timeScale changes the tick rate. The starting time stays hidden
            // until the first tick.
            yield return new WaitForSeconds(1f);
            second =second+1;
            // Minutes are checked after seconds, so 1:59:59 becomes 2:0:0 in one tick. Hours have
            // no upper limit.
            if (second>=60)
            {
                second = 0;
                minute += 1;
            }
            if (minute >= 60)
            {
                hour += 1;
                minute = 0;
            }
            // Values are not zero-padded, so 2:05:09 shows as "2:5:9".
            GameObject.Find("Canvas").transform.Find("zhandoujiemian").transform.Find("earning").transform.Find("timeshow").GetComponent<Text>().text = hour + ":" + minute + ":" + second;
        }
        
    }
}
