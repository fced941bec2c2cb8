// The example's scene (场景): the objects that src/ finds by name, built in code because the
// scene is not a file here, with the behaviours where the scripts expect them and the sample
// save in loaddata.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Changjing
{
    public static void Build()
    {
        // Comes before any object is made, because each GameObject constructor adds the new object
        // to Host.roots.
        Host.Reset();
        // 职业与天赋选择界面
        GameObject zhiye = Obj("zhiyexuanze", null);
        zhiye.AddComponent<Occupationtoolbar>();
        foreach (string name in new[] { "liupai", "tianfu", "shuoming" }) Label(name, zhiye.transform, "");

        // Labels the other screens of the game set and read.
        Transform shuju = Obj("shuju", null).transform;
        // The save is read from save.json beside the program, so a missing file throws before any
        // battle object exists. bunus later parses this label into Saveplayer and writes the
        // changed save back into it.
        Label("loaddata", shuju, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "save.json")));
        // The shared counters start as the round expects: batting 0 means no round is running, and
        // linggan grows by linggan_rate at each round end (0 becomes 1 after the first round).
        foreach (var (name, text) in new[] { ("zhandou_type", "1"), ("zhandou_level", "10"), ("batting", "0"), ("battingend", "0"), ("linggan", "0"),
            ("linggan_rate", "1"), ("turn_number", "1"), ("monster", ""), ("zhandoubunus", ""), ("dangqian_player", "当前人物:1") })
            Label(name, shuju, text);

        // Canvas stays a root, so zhandou can reach it with GameObject.Find and then walk down to
        // the hidden xinxi box with Transform.Find.
        Transform canvas = Obj("Canvas", null).transform;
        GameObject zhandoujiemian = Obj("zhandoujiemian", canvas);
        Zhandou(zhandoujiemian);
        Transform zj = zhandoujiemian.transform;
        // Slots 1-10 are the player's side and 11-20 the monsters', matching the halves that the
        // round and huan work on. The slots stay active because danwei finds them with
        // GameObject.Find.
        for (int i = 1; i <= 20; i++)
        {
            GameObject slot = Obj("zhandoudanwei" + i, zj);
            slot.AddComponent<Image>();
            Zhandou(slot);
            Transform t = slot.transform;
            Label("zhandoudanwei_name", t, "");
            // Eight comma fields, all zero. The round reads field 6 as speed; the skills read
            // fields 3 and 5, and buffs add to fields 2 to 5.
            Label("shuxing", t, "0,0,0,0,0,0,0,0");
            Label("jineng", t, "普通攻击");
            // jineng_dengji takes the digits of the first word as the skill level, so "0 0" gives
            // level 0.
            Label("caozuo", t, "0 0");
            Label("state", t, "");
            Label("pet_number", t, "0");
            // These start hidden; jiesuan shows each one only when its text is not empty. danwei
            // still reaches them, because Transform.Find ignores whether an object is active.
            foreach (string name in new[] { "damage", "heal", "manaheal" }) Label(name, t, "").gameObject.SetActive(false);
            foreach (string bar in new[] { "HP", "MP" })
            {
                Transform b = Obj(bar, t).transform;
                // getnumber drops the slash, so this maximum reads as 0.
                Label("max_" + bar, b, "/0");
                Label("dangqian_" + bar, b, "0");
                // Slider values are percentages of the maximum, so 100 is a full bar.
                Obj(bar == "HP" ? "life_value" : "mana_value", b).AddComponent<Slider>().value = 100;
            }
            // The round's log reads the action name from shifabeijing/shifa.
            Label("shifa", Obj("shifabeijing", t).transform, "");
        }
        Transform jineng_show = Obj("jineng_show", zj).transform;
        // Seventeen skill buttons. Each information label sits beside its button under
        // jineng_show, not inside it.
        for (int i = 1; i <= 17; i++)
        {
            GameObject shifang = Obj("shifang_jineng" + i, jineng_show);
            shifang.AddComponent<Image>();
            Zhandou(shifang);
            Label("jineng_information" + i, jineng_show, "");
        }
        Obj("xiugaijineng_Scrollbar", zj).AddComponent<Scrollbar>();
        GameObject xinxi = Obj("xinxi", zj);
        Label("xinxineirong", xinxi.transform, "");
        // Hidden, so GameObject.Find cannot see xinxineirong; the round reaches it through the
        // Canvas path.
        xinxi.SetActive(false);
        // Has no Text, Image or Slider, so the print command shows this position.
        Obj("zhandouxinxi", zj).transform.position = new Vector3(127, 278.5f, 0);
        Label("bunusinformation", zj, "").gameObject.SetActive(false);
        Obj("bunusinformation_bk", zj).AddComponent<Image>().gameObject.SetActive(false);
        Label("timeshow", Obj("earning", zj).transform, "0:0:0");
        Zhandou(Obj("kaishizhandou", zj));
        // iszidong "0" keeps the round from scheduling the next turn on its own; only "1" starts
        // zidong_later.
        foreach (var (name, text) in new[] { ("quantimubiao", "集火"), ("iszidong", "0"), ("zidong_text", "自动战斗"), ("xuanze", "1"),
            ("isxuanzemubiao", "true"), ("isjishixinxi", "0") })
            Label(name, zj, text);

        // 属性界面, shown when the battle screen is left.
        GameObject shuxingjiemian = Obj("shuxingjiemian", canvas);
        Transform sx = shuxingjiemian.transform;
        foreach (string name in new[] { "player_name", "liupai", "dengji", "yueji", "dangqian_jingyan", "zong_jingyan", "shengming", "mofa",
            "wugong", "fagong", "wufang", "fafang", "sudu", "baoji", "tizhi", "liliang", "lingxing", "dingli", "lingmin", "qianneng",
            "Pet_list", "pet_name", "pet_number", "Money" })
            Label(name, sx, "");
        foreach (string name in new[] { "wuqi", "kaijia", "toukui", "yaodai", "xiezi", "xianglian" })
        {
            Obj(name, sx).AddComponent<Image>();
            Label(name + "_information", sx, "");
        }
        for (int i = 2; i <= 4; i++)
        {
            Obj("Pet" + i, sx).AddComponent<Image>();
            Label("P_name" + i, sx, "");
        }
        for (int i = 1; i <= 5; i++) Obj("canzhan_sign" + i, sx).AddComponent<Image>();
        // Hidden, so its labels cannot be found by name and the click and set commands reject them
        // until it is shown.
        shuxingjiemian.SetActive(false);

        // 宠物加点
        GameObject petjiemian = Obj("petjiemian", canvas);
        petjiemian.AddComponent<pet_jiadian>();
        foreach (string name in new[] { "1", "10", "100" }) Obj(name, petjiemian.transform).AddComponent<Image>();
        // Starts at 1.
        Label("jiadiantimes", petjiemian.transform, "1");
    }

    /// <summary>
    /// An object with no parent stays among Host.roots, where GameObject.Find starts its search.
    /// SetParent moves the object out of the roots and into the parent's children.
    /// </summary>
    static GameObject Obj(string name, Transform parent)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent);
        return g;
    }

    static Text Label(string name, Transform parent, string text)
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    // Every zhandou gets a blank placeholder for its inspector field cursor_shifa.
    static void Zhandou(GameObject g)
    {
        // The texture is a blank 32 by 32 image with only its name set.
        g.AddComponent<zhandou>().cursor_shifa = new Texture2D(32, 32) { name = "cursor_shifa" };
    }
}
