/*
 * Drives the class chooser, the pet point chooser and the battle screen through Host clicks and
 * example command scripts. It then reads back labels, image colours, sprite names, PlayerPrefs and
 * the JSON save. Host.ClickAt hands one point in GUI space to every active, enabled OnGUI, then
 * runs a frame. Play feeds newline-separated commands to Program.Run and fails on any output line
 * that starts with "! ". Each test starts from the scene that the Scene constructor rebuilds with
 * Random seeded to 7, so the expected texts hold from run to run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs of the class chooser, the pet point chooser and the battle screen's buttons.
public class Jobs : Scene
{
    [Fact]
    public void ToolbarClickStoresAndShowsTheChoice()
    {
        // Each click reaches every GUI.Toolbar drawn in that OnGUI call; a toolbar whose rect
        // holds the point returns an index from how far across the bar the point lies, e.g. a
        // point one third of the way along a three-button bar gives (w/3)/(w/3) = 1.
        Host.ClickAt(190, 165);
        Host.ClickAt(370, 225);
        // The default of -1 tells a stored 0 apart from a key that was never written.
        Assert.Equal(0, PlayerPrefs.GetInt("流派", -1));
        Assert.Equal(3, PlayerPrefs.GetInt("天赋", -1));
        Assert.Equal("当前选择流派: 法师", T("liupai").text);
        Assert.Equal("当前选择天赋: 冥王", T("tianfu").text);
        // Only the start of the talent description is fixed here.
        Assert.StartsWith("在战斗中提升（技能等级+5）*1.5%", T("shuoming").text);
        // The second talent row writes the same key.
        Host.ClickAt(310, 285);
        Assert.Equal(6, PlayerPrefs.GetInt("天赋", -1));
        // After this click and the next one, the talent label reads 均衡 while the stored class key
        // is still 0.
        Host.ClickAt(700, 450);
        Host.ClickAt(150, 165);
        Assert.Equal("当前选择天赋: 均衡", T("tianfu").text);
        Assert.Equal(0, PlayerPrefs.GetInt("流派", -1));
    }

    [Fact]
    public void PetPointsPerClick()
    {
        // The later pick must replace the earlier one, both in the label and in the button
        // colours.
        Play("click petjiemian jiadiantimes100\nclick petjiemian jiadiantimes10");
        Assert.Equal("10", T("jiadiantimes").text);
        // Color's alpha defaults to 1, so Color(0, 1, 0) is opaque green; only the chosen button
        // is green and the other two are back to white.
        Assert.Equal(new Color(0, 1, 0), Program.Path("petjiemian/10").GetComponent<Image>().color);
        Assert.Equal(new Color(1, 1, 1), Program.Path("petjiemian/100").GetComponent<Image>().color);
        Assert.Equal(new Color(1, 1, 1), Program.Path("petjiemian/1").GetComponent<Image>().color);
    }

    [Fact]
    public void PartyLoading()
    {
        // Writing 40 first shows that loading clears the heal label instead of leaving it
        // untouched.
        T("zhandoudanwei6/heal").text = "40";
        Play("click zhandoujiemian zhandoudanyuan_loading");
        Assert.Equal("", T("zhandoudanwei6/heal").text);
        Assert.Equal("李逍遥", T("zhandoudanwei1/zhandoudanwei_name").text);
        // 刚体5 raises fields 4 and 5 by 10%.
        Assert.Equal("2400,600,320,120,77,66,52,25", T("zhandoudanwei1/shuxing").text);
        // The skill list is kept as loaded, with 狂意 repeated three times.
        Assert.Equal("普通攻击1,刚体5,舍生取义5,金身决5,定心决5,包扎5,连击5,狂意,狂意,狂意,招架1,幸运1,仁心1", T("zhandoudanwei1/jineng").text);
        // The max label holds the slash together with the number.
        Assert.Equal("/2400", T("zhandoudanwei1/HP/max_HP").text);
        Assert.Equal("狼妖", T("zhandoudanwei6/zhandoudanwei_name").text);
        Assert.Equal("普通攻击1,吸血5,协战5", T("zhandoudanwei6/jineng").text);
        Assert.Equal("熊妖", T("zhandoudanwei8/zhandoudanwei_name").text);
        // Slot 9 is empty: a blank name and 0 HP, with no leftover values.
        Assert.Equal("", T("zhandoudanwei9/zhandoudanwei_name").text);
        Assert.Equal("0", T("zhandoudanwei9/HP/dangqian_HP").text);
        Assert.Equal("15", T("linggan").text);
    }

    [Fact]
    public void SelectingAUnitListsItsSkillsOnce()
    {
        Play("click zhandoujiemian zhandoudanyuan_loading");
        // 推拿7 repeats a skill the unit already holds at level 5 and is not listed again; 聚灵1 is
        // new and fills the sixth of seven slots, so the seventh stays blank.
        T("zhandoudanwei2/jineng").text += ",推拿7,聚灵1";
        Play("click zhandoudanwei2 caozuo_xiugai");
        Assert.Equal(new Color(0, 1, 0, 1), Program.Path("zhandoudanwei2").GetComponent<Image>().color);
        Assert.Equal(new Color(1, 1, 1, 1), Program.Path("zhandoudanwei1").GetComponent<Image>().color);
        Assert.Equal("2", T("xuanze").text);
        string[] shown = { "普通攻击1", "春风化雨5", "推拿5", "醒神5", "清晰术5", "聚灵1", "" };
        for (int i = 0; i < shown.Length; i++) Assert.Equal(shown[i], T("jineng_information" + (i + 1)).text);
        // Resources.Load names each blank asset after its path, so the sprite name shows which
        // path the third skill button loaded.
        Assert.Equal("pet_jineng/推拿", Program.Path("shifang_jineng3").GetComponent<Image>().sprite.name);
        // A monster can't be selected.
        Play("click zhandoudanwei12 caozuo_xiugai");
        Assert.Equal("2", T("xuanze").text);
    }

    [Fact]
    public void ChoosingASkillThenATarget()
    {
        // After pointing at 400, 300 in screen space (origin at the bottom left), a 0.1 s wait
        // lets one frame's OnGUI draw the cursor.
        Play("click zhandoujiemian zhandoudanyuan_loading\nclick zhandoudanwei2 caozuo_xiugai\nclick shifang_jineng3 caozuo_xiugai_jineng\npointer 400 300\nwait 0.1");
        Assert.Equal("false", T("isxuanzemubiao").text);
        Assert.False(Cursor.visible);
        // The expected rect is the pointer moved 15 left and, once y is flipped against
        // Screen.height 555, 15 up: 400 − 15 = 385 and 555 − 300 − 15 = 240.
        Assert.Contains("cursor_shifa (x:385, y:240, width:32, height:32)", Host.drawn);
        Play("click zhandoudanwei12 caozuo_xiugai\nwait 0.1");
        // The order is the skill with its level, then the target's number; the save keeps unit 2's
        // order at index 1.
        Assert.Equal("推拿5 12", T("zhandoudanwei2/caozuo").text);
        Assert.Equal("推拿5 12", Save().zhandou_caozuo[1]);
        Assert.Equal("true", T("isxuanzemubiao").text);
        Assert.True(Cursor.visible);
        // Host.Frame clears drawn before each OnGUI, so an empty list means the frame after the
        // target was picked drew nothing.
        Assert.Empty(Host.drawn);
    }

    [Fact]
    public void FocusFireGivesAllTenTheTarget()
    {
        // With quantimubiao set to 取消集火, picking a target for unit 1 sends every other hero's
        // plain attack at that same unit and flips the label to 集火.
        Play("click zhandoujiemian zhandoudanyuan_loading\nset quantimubiao 取消集火\nclick zhandoudanwei1 caozuo_xiugai\nclick shifang_jineng2 caozuo_xiugai_jineng\nclick zhandoudanwei15 caozuo_xiugai");
        Assert.Equal("舍生取义5 15", T("zhandoudanwei1/caozuo").text);
        for (int i = 2; i <= 10; i++)
        {
            Assert.Equal("普通攻击1 15", T("zhandoudanwei" + i + "/caozuo").text);
            // Save parses the loaddata JSON on each call, and unit i's order sits at index i − 1.
            Assert.Equal("普通攻击1 15", Save().zhandou_caozuo[i - 1]);
        }
        Assert.Equal("集火", T("quantimubiao").text);
    }

    [Fact]
    public void SkillListScrollAndBattleLogButtons()
    {
        // A wheel delta lasts until the end of the next frame; after this scroll the sixth skill
        // slot shows 破军5 and the list is at y −150.
        Play("click zhandoujiemian zhandoudanyuan_loading\nclick zhandoudanwei3 caozuo_xiugai\nwheel 0.5\nclick shifang_jineng1 caozuojineng_scroll");
        Assert.Equal("破军5", T("jineng_information6").text);
        Assert.Equal(-150f, Program.Path("jineng_show").transform.position.y);
        Play("click zhandoujiemian jishixinxi");
        Assert.True(Program.Path("Canvas/zhandoujiemian/xinxi").activeSelf);
        Play("wheel -1\nclick zhandoujiemian zhandouxinxi_scroll");
        Assert.Equal(378.5f, Program.Path("zhandouxinxi").transform.position.y);
        Play("click zhandoujiemian zhandouxinxi_clear\nclick zhandoujiemian jishixinxi");
        // Clearing the log puts it back at 278.5, 100 below where the wheel of −1 had moved it,
        // and the second jishixinxi click hides the log panel again.
        Assert.Equal(278.5f, Program.Path("zhandouxinxi").transform.position.y);
        Assert.False(Program.Path("Canvas/zhandoujiemian/xinxi").activeSelf);
        Play("click zhandoujiemian zidongzhandou");
        // zidongzhandou toggles: the first click sets iszidong to 1 and the text to 取消自动, and the
        // second restores 自动战斗.
        Assert.Equal("1", T("iszidong").text);
        Assert.Equal("取消自动", T("zidong_text").text);
        Play("click zhandoujiemian zidongzhandou");
        Assert.Equal("自动战斗", T("zidong_text").text);
    }

    [Fact]
    public void BattleClockCarriesIntoTheHour()
    {
        // Host.Wait turns 0.9 s into nine frames of 0.1 s, just short of a second, so the clock
        // must not tick yet.
        Play("click zhandoujiemian zhandoudanyuan_loading\nset timeshow 0:59:59\nclick kaishizhandou StartTurn\nwait 0.9");
        Assert.Equal("0:59:59", T("timeshow").text);
        Play("wait 0.1");
        // The tenth frame completes the second and carries 0:59:59 into the hour, with fields that
        // are not zero padded.
        Assert.Equal("1:0:0", T("timeshow").text);
        Play("wait 1");
        Assert.Equal("1:0:1", T("timeshow").text);
    }

    [Fact]
    public void LeavingTheBattle()
    {
        // With batting at 1 the leave click keeps the battle screen up, yet the order set for unit
        // 3 still reaches the save at index 2.
        Play("active zhiyexuanze 0\nclick zhandoujiemian zhandoudanyuan_loading\nset zhandoudanwei3/caozuo 推拿5 1\nset batting 1\nclick zhandoujiemian Leave_zhandoujiemian");
        Assert.True(Program.Path("Canvas/zhandoujiemian").activeSelf);
        Assert.False(Program.Path("Canvas/shuxingjiemian").activeSelf);
        Assert.Equal("推拿5 1", Save().zhandou_caozuo[2]);
        // With batting at 0, leaving switches to shuxingjiemian and fills its labels from the
        // loaded party.
        Play("set batting 0\nclick zhandoujiemian Leave_zhandoujiemian");
        Assert.False(Program.Path("Canvas/zhandoujiemian").activeSelf);
        Assert.True(Program.Path("Canvas/shuxingjiemian").activeSelf);
        Assert.Equal("李逍遥", T("player_name").text);
        Assert.Equal("战士", T("liupai").text);
        Assert.Equal("升级经验:530000", T("zong_jingyan").text);
        Assert.Equal("潜能:0", T("qianneng").text);
        Assert.Equal("qingfengjian#青锋剑#武器#10#狂意", T("wuqi_information").text);
        Assert.Equal("wupin/qingfengjian", Program.Path("wuqi").GetComponent<Image>().sprite.name);
        Assert.Equal("灵狐", T("P_name3").text);
        Assert.Equal("狼妖", T("pet_name").text);
        Assert.Equal(new Color(0, 1, 0, 1), Program.Path("canzhan_sign5").GetComponent<Image>().color);
        Assert.Equal("1000", T("Money").text);
        Assert.Equal("0", T("zhandou_type").text);
        // The zhandou behaviour on kaishizhandou is left disabled, so Host no longer calls its
        // Update or OnGUI.
        Assert.False(Program.Path("Canvas/zhandoujiemian/kaishizhandou").GetComponent<zhandou>().enabled);
    }
}
