/*
 * Lets a panel switch between three step sizes, 1, 10 and 100. Each public method highlights its
 * own button image green, resets the other two to white, and writes its step value as a string
 * into the "jiadiantimes" Text. No fields are kept: every call finds the Text and the three images
 * by name, so whichever choice was last called is what the scene shows.
 */
using UnityEngine;
using UnityEngine.UI; //必须添加调用Image引擎

public class pet_jiadian : MonoBehaviour
{
    /// <summary>
    /// Chooses the 10 step. The other two methods match it except for which image turns green and
    /// which string is written.
    /// </summary>
    public void jiadiantimes10()
    {

        // GameObject.Find returns null for inactive or renamed objects, so both "jiadiantimes" and
        // "petjiemian" must be active when this is called.
        Text Jiadiantimes = GameObject.Find("jiadiantimes").GetComponent<Text>();
        Image jiadian1 = GameObject.Find("petjiemian").transform.Find("1").GetComponent<Image>();
        Image jiadian10 = GameObject.Find("petjiemian").transform.Find("10").GetComponent<Image>();
        Image jiadian100 = GameObject.Find("petjiemian").transform.Find("100").GetComponent<Image>();
        // Resetting the other two images to white keeps exactly one button highlighted, whatever
        // was selected before.
        jiadian10.color = new Color(0, 1, 0);
        jiadian1.color = new Color(1, 1, 1);
        jiadian100.color = new Color(1, 1, 1);
        // The step is stored only as this label's text.
        Jiadiantimes.text = "10";
    }
    public void jiadiantimes1()
    {

        Text Jiadiantimes = GameObject.Find("jiadiantimes").GetComponent<Text>();
        Image jiadian1 = GameObject.Find("petjiemian").transform.Find("1").GetComponent<Image>();
        Image jiadian10 = GameObject.Find("petjiemian").transform.Find("10").GetComponent<Image>();
        Image jiadian100 = GameObject.Find("petjiemian").transform.Find("100").GetComponent<Image>();
        jiadian1.color = new Color(0, 1, 0);
        jiadian10.color = new Color(1, 1, 1);
        jiadian100.color = new Color(1, 1, 1);
        Jiadiantimes.text = "1";
    }
    public void jiadiantimes100()
    {

        Text Jiadiantimes = GameObject.Find("jiadiantimes").GetComponent<Text>();
        Image jiadian1 = GameObject.Find("petjiemian").transform.Find("1").GetComponent<Image>();
        Image jiadian10 = GameObject.Find("petjiemian").transform.Find("10").GetComponent<Image>();
        Image jiadian100 = GameObject.Find("petjiemian").transform.Find("100").GetComponent<Image>();
        jiadian100.color = new Color(0, 1, 0);
        jiadian1.color = new Color(1, 1, 1);
        jiadian10.color = new Color(1, 1, 1);
        Jiadiantimes.text = "100";
    }
}
