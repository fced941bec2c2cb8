/*
 * Draws three rows of IMGUI buttons, scaled from an 888x555 layout: one row picks a class and two
 * rows pick a talent. Each click saves the choice as an integer in PlayerPrefs and sets the
 * display strings. Update then copies those strings every frame into three UI Text objects found
 * by name. The strings are the only state the two methods share. The second and third rows write
 * the same talent field and key, so the last click in either row wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class Occupationtoolbar : MonoBehaviour {

    /// <summary>
    /// Both stay -1 until a button is clicked; class values run 0–3 and talent values run 0–7.
    /// </summary>
    public int Occupation = -1,Talant=-1;
    public Text OccupationLabel, TalentLabel;
    /// <summary>
    /// printsm holds a single description for all rows, so it shows whichever class or talent was
    /// clicked last.
    /// </summary>
    public string printlp="", printtf="",printsm ="";

    void OnGUI()
    {
        float curResWidth = 888.0f;
        float curResHigh = 555.0f;
        float pcAutoWidth = Screen.width;
        float pcAutoHigh = Screen.height;
        // The ratios scale every rect from the 888x555 reference. On a 1776x1110 screen both are
        // 2, so the first row sits at (320, 280) and is 480 wide and 100 high.
        float curWidthratio = pcAutoWidth / curResWidth;
        float curHighratio = pcAutoHigh / curResHigh;


        string[] strings1 = { "法师", "战士", "医师","方士" };
        // Passing -1 every frame leaves no button highlighted. GUI.Toolbar returns a button index
        // only on the click event, so the switch runs once per click and otherwise matches no
        // case.
        int selectedIndex1 = -1;
        selectedIndex1 = GUI.Toolbar(new Rect(160f * curWidthratio, 140f * curHighratio, strings1.Length * 60 * curWidthratio, 50f * curHighratio), selectedIndex1, strings1);
        Debug.Log(Screen.width);
        Debug.Log(Screen.height);

        switch (selectedIndex1)
        {
            case 0:
                {
                    Occupation = 0;
                    PlayerPrefs.SetInt("流派", Occupation);
                    printlp = "法师";printsm = "法师拥有卓越的群伤能力,但是他们的身体十分脆弱。";
                    break;
                }
            case 1:
                {
                    Occupation = 1;
                    PlayerPrefs.SetInt("流派", Occupation);
                    printlp = "战士"; printsm = "战士拥有卓越的单体伤害和强大的防御能力。"; 
                     break;
                }
            case 2:
                {
                    Occupation = 2;
                    PlayerPrefs.SetInt("流派", Occupation);
                    printlp = "医师"; printsm = "医师拥有卓越的治疗能力。";
                    break;
                }

            case 3:
                {
                    Occupation = 3;
                    PlayerPrefs.SetInt("流派", Occupation);
                    printlp = "方士"; printsm = "方士可以在伤害敌人的同时对敌人造成负面影响,也可以增幅己方并回复魔法。";
                    break;
                }

        }



        string[] strings = { "刚体", "强攻","全能","冥王"};
        int selectedIndex = -1;
        // The width is taken from the first row's four entries, which matches this row's four.
        selectedIndex = GUI.Toolbar(new Rect(160f * curWidthratio, 200f * curHighratio, strings1.Length * 60 * curWidthratio, 50f * curHighratio), selectedIndex, strings);
        switch (selectedIndex)
        {
            case 0:
                {
                    Talant = 0;printtf = "刚体"; printsm = "在战斗中提升（技能等级+5）*1%的物防和法防"; PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
            case 1:
                {
                    Talant = 1; printtf = "强攻"; printsm = "在战斗中提升（技能等级+5）*1%的物伤和法伤"; PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
            case 2:
                {
                    Talant = 2;printtf = "全能"; printsm = "在战斗中提升（技能等级+5）*0.6%的物伤、法伤、物防和法防"; PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
            case 3:
                {
                    Talant = 3;printtf = "冥王"; printsm = "在战斗中提升（技能等级+5）*1.5%的物伤和法伤,并降低等量的物防和法防"; PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
        }

        string[] strings2 = { "自愈", "冥思", "均衡", "御兽" };
        int selectedIndex2 = -1;
        selectedIndex2 = GUI.Toolbar(new Rect(160f * curWidthratio, 260f * curHighratio, strings1.Length * 60 * curWidthratio, 50f * curHighratio), selectedIndex2, strings2);
        // Talent values 4–7 in this row continue after the previous row's 0–3, so both rows can
        // share one stored talent key.
        switch (selectedIndex2)
        {
            case 0:
                {
                    Talant = 4; printtf = "自愈"; printsm = "回合结束时回复自身（技能等级+5）*0.5%的HP";PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
            case 1:
                {
                    Talant = 5; printtf = "冥想"; printsm = "回合结束时回复自身（技能等级+5）*0.5%的MP";PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
            case 2:
                {
                    Talant = 6;printtf = "均衡"; printsm = "回合结束时回复自身技能等级（技能等级+5）*0.3%的HP和MP";PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
            case 3:
                {
                    Talant = 7; printtf = "御兽"; printsm = "在战斗中提升召唤兽（技能等级+5）*1%的全属性";PlayerPrefs.SetInt("天赋", Talant);
                    break;
                }
        }

    }
    void Update()
    {
        // The three Text objects are looked up by name every frame. If a named object is missing,
        // Find returns null and GetComponent throws a NullReferenceException.
        Text liupai_text = GameObject.Find("liupai").GetComponent<Text>();
        Text tianfu_text = GameObject.Find("tianfu").GetComponent<Text>();
        Text shuoming_text = GameObject.Find("shuoming").GetComponent<Text>();
        shuoming_text.text = "" + $"{printsm}";
        liupai_text.text = "当前选择流派: "+$"{printlp}";
        tianfu_text.text = "当前选择天赋: " + $"{printtf}";

    }
}
