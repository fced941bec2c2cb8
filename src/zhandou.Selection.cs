/*
 * Runs the battle command screen. A click on a unit either selects it as the acting unit or, while
 * targeting, sets the clicked unit as that unit's target. Scene objects found by name hold the
 * shared state: "loaddata" holds the serialized Saveplayer, "isxuanzemubiao" holds "true" when
 * selecting and "false" when targeting, and "xuanze" holds the selected unit number. Each click
 * parses the save, updates one or all zhandou_caozuo entries and writes the JSON back. OnGUI
 * replaces the system cursor with cursor_shifa while targeting, and two helpers scroll and reset
 * the battle log.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LitJson;

public partial class zhandou : MonoBehaviour
{
    /// <summary>
    /// Called when this object is clicked, and the number taken from transform.name is the clicked
    /// unit. If isselect is "true" but that number is above 10, neither branch runs and nothing
    /// changes.
    /// </summary>
    public void caozuo_xiugai()
    {
        Text loaddata = GameObject.Find("loaddata").GetComponent<Text>();
        Saveplayer saveplayer = JsonMapper.ToObject<Saveplayer>(loaddata.text);
        Text isselect = GameObject.Find("isxuanzemubiao").GetComponent<Text>();
        if (int.Parse(getnumber(transform.name)) <= 10&&isselect.text== "true")
        {
            Text zhandoudanweicaozuo = GameObject.Find("zhandoudanwei" + getnumber(transform.name)).transform.Find("caozuo").GetComponent<Text>();
            Text textxuanze = GameObject.Find("xuanze").GetComponent<Text>();
            Image xuanze_image = GameObject.Find("zhandoudanwei" + textxuanze.text).GetComponent<Image>();
            Image now_image = GameObject.Find("zhandoudanwei" + getnumber(transform.name)).GetComponent<Image>();
            // The old highlight is cleared before xuanze is overwritten. Clicking the unit that is
            // already selected turns it white here and green again on the next line, so it stays
            // highlighted. Example: with xuanze "3", a click on unit 5 turns unit 3 white and unit
            // 5 green, sets xuanze to "5" and writes entry 4 of zhandou_caozuo.
            xuanze_image.color = new Color(1, 1, 1, 1);
            now_image.color = new Color(0, 1, 0, 1);
            textxuanze.text = getnumber(transform.name);

            Text xuanze_jineng = GameObject.Find("zhandoudanwei" + textxuanze.text).transform.Find("jineng").gameObject.GetComponent<Text>();

            // zhandou_caozuo is zero-based while unit numbers start at 1, hence the minus one.
            saveplayer.zhandou_caozuo[int.Parse(textxuanze.text)-1] = zhandoudanweicaozuo.text;
            loaddata.text = JsonMapper.ToJson(saveplayer);

            // All 17 skill slots are blanked first so that icons from the previously selected unit
            // do not stay on screen.
            for (int i = 1; i <= 17; i++)
            {
                Image jineng_icon= GameObject.Find("shifang_jineng" + i).GetComponent<Image>();
                Text jineng_information = GameObject.Find("jineng_information" + i).GetComponent<Text>();
                jineng_information.text = "";
                jineng_icon.sprite = Resources.Load("pet_jineng/空", typeof(Sprite)) as Sprite;
            }
            int z = 1;
            string jineng_txt = "";
            // Only names in the case list below are shown, and any other entry is skipped. Slots
            // fill from 1 in list order, and jineng_txt keeps the names already shown, joined by
            // spaces, so a repeated name is not shown twice.
            foreach (string item in xuanze_jineng.text.Split(','))
            {
                switch (getstring(item))
                {
                    case
                    "普通攻击":
                    case
                    "呼风唤雨":
                    case
                    "焚魔烈焰":
                    case
                    "涌泉之恨":
                    case
                    "针锋相对":
                    case
                    "赏善罚恶":
                    case
                    "雷霆万钧":
                    case
                    "神怒":
                    case
                    "血祭":
                    case
                    "天神护体":
                    case
                    "破军":
                    case
                    "连破":
                    case
                    "背刺":
                    case
                    "战神护体":
                    case
                    "夺气":
                    case
                    "春风化雨":
                    case
                    "推拿":
                    case
                    "舍生取义":
                    case
                    "碎心决":
                    case
                    "金身决":
                    case
                    "定心决":
                    case
                    "清晰术":
                    case
                    "桃园结义":
                    case
                    "回魂咒":
                    case
                    "铸甲":
                    case
                    "宁心":
                    case
                    "打磨":
                    case
                    "修心":
                    case
                    "横扫千军":
                    case
                    "雷暴术":
                    case
                    "聚灵":
                    case
                    "源源不绝":
                    case
                    "罗汉":
                    case
                    "明王":
                    case
                    "唤醒":
                    case
                    "醒神":
                    case
                    "包扎":
                    case
                    "固甲":
                    case
                    "鼓舞":
                        if (!jineng_txt.Contains(getstring(item)))
                        {
                            Image jineng_icon = GameObject.Find("shifang_jineng" + z).GetComponent<Image>();
                            Text jineng_information = GameObject.Find("jineng_information" + z).GetComponent<Text>();
                            // The slot text keeps the raw item, while the icon path uses
                            // getstring(item).
                            jineng_information.text = item;
                            jineng_icon.sprite = Resources.Load("pet_jineng/" + getstring(item), typeof(Sprite)) as Sprite;
                            z++;
                            jineng_txt += (jineng_txt == "") ? getstring(item) : (" " + getstring(item));


                        }
                        break;
                }

            }                                                          
        }//战斗选择
        else if (isselect.text == "false")//取消选择目标
        {
            Text textxuanze = GameObject.Find("xuanze").GetComponent<Text>();
            Text zhandoudanweicaozuo = GameObject.Find("zhandoudanwei" + textxuanze.text).transform.Find("caozuo").GetComponent<Text>();
            
            // Split() with no arguments breaks on whitespace, so the first word is kept and only
            // the target part is replaced. For example, "A 2" becomes "A 7" after a click on the
            // object numbered 7.
            zhandoudanweicaozuo.text = zhandoudanweicaozuo.text.Split()[0] + " " + int.Parse(getnumber(transform.name));
            Text isselect_scondtext = GameObject.Find("isxuanzemubiao").GetComponent<Text>();
            saveplayer.zhandou_caozuo[int.Parse(textxuanze.text) - 1] = zhandoudanweicaozuo.text;
            Text quanti_jihuo= GameObject.Find("quantimubiao").GetComponent<Text>();
            // When focus fire is active, all 10 units get the same target and the button text goes
            // back to "集火".
            if (quanti_jihuo.text== "取消集火" )
            {
                for (int i=1;i<=10;i++)
                {
                    zhandoudanweicaozuo = GameObject.Find("zhandoudanwei" + i).transform.Find("caozuo").GetComponent<Text>();
                    zhandoudanweicaozuo.text = zhandoudanweicaozuo.text.Split()[0] + " " + int.Parse(getnumber(transform.name));
                    saveplayer.zhandou_caozuo[i - 1] = zhandoudanweicaozuo.text;
                    quanti_jihuo.text = "集火";
                    loaddata.text = JsonMapper.ToJson(saveplayer);
                }
            }
            // Setting "true" ends targeting, and OnGUI then shows the system cursor again.
            isselect.text = "true";
            

            isshifa = false;
            OnGUI();
            loaddata.text = JsonMapper.ToJson(saveplayer);
        }
    }
    /// <summary>
    /// Unity calls this on GUI events. In targeting mode the texture is drawn each time at the
    /// mouse with a 15 pixel offset, and y is flipped with Screen.height because mouse coordinates
    /// start at the bottom while GUI coordinates start at the top.
    /// </summary>
    void OnGUI()
    {
        Text isselect = GameObject.Find("isxuanzemubiao").GetComponent<Text>();
        if (isselect.text == "true")
        {
            Cursor.visible = true;
        }
        if (isselect.text == "false")
        {
            Vector3 curpos = Input.mousePosition;

            GUI.DrawTexture(new Rect(curpos.x-15, Screen.height - curpos.y-15, cursor_shifa.width, cursor_shifa.height), cursor_shifa);

            Cursor.visible = false;
        }
        
    }    
    public void zhandouxinxi_scroll()
    {
        // The scroll axis is negated and scaled by 100, so scrolling up moves the log down.
        GameObject.Find("zhandouxinxi").transform.position += new Vector3(0, -Input.GetAxis("Mouse ScrollWheel") * 100, 0);
    }
    public void zhandouxinxi_clear()
    {
        // Puts the log back at a fixed starting position.
        GameObject.Find("zhandouxinxi").transform.position = new Vector3(127, 278.5f, 0);
    }

}
