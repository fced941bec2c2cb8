using UnityEngine;
using UnityEngine.UI;

public partial class zhandou : MonoBehaviour
{
    /// <summary>
    /// A skill entry is its name with the level written after it (普通攻击1, 灼烧12), object names
    /// end in a number (zhandoudanwei12) and maximum labels read "/300". getnumber keeps the digits
    /// of s, getstring keeps the rest.
    /// </summary>
    string getnumber(string s)
    {
        string shuzi = "";
        foreach (char c in s)
        {
            if (c >= '0' && c <= '9')
            {
                shuzi += c;
            }
        }
        return shuzi;
    }//取出数字
    string getstring(string s)
    {
        string mingzi = "";
        foreach (char c in s)
        {
            if (c < '0' || c > '9')
            {
                mingzi += c;
            }
        }
        return mingzi;
    }//去掉数字
    /// <summary>
    /// The component at a path below unit slot n, e.g. danwei&lt;Text&gt;(12, "HP/dangqian_HP").
    /// </summary>
    T danwei<T>(int n, string lujing) where T : class
    {
        Transform t = GameObject.Find("zhandoudanwei" + n).transform;
        foreach (string ming in lujing.Split('/'))
        {
            t = t.Find(ming);
        }
        return t.GetComponent<T>();
    }//战斗单位的子物体
}
