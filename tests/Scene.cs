using System.IO;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh example scene with a seeded Random.
public abstract class Scene
{
    protected Scene()
    {
        Changjing.Build();
        UnityEngine.Random.InitState(7);
    }

    // Runs example commands; a command the example refuses fails the test.
    protected static string Play(string commands)
    {
        var output = new StringWriter();
        Program.Run(new StringReader(commands), output);
        Assert.DoesNotContain("\n! ", "\n" + output);
        return output.ToString();
    }

    protected static Text T(string path) => Program.Path(path).GetComponent<Text>();
    protected static int N(string path) => int.Parse(T(path).text);
    protected static zhandou Unit(int n) => GameObject.Find("zhandoudanwei" + n).GetComponent<zhandou>();
    protected static Saveplayer Save() => JsonMapper.ToObject<Saveplayer>(T("loaddata").text);

    // Loads the party and the first fight (one round at level 10).
    protected static void Fight() => Play("click zhandoujiemian zhandoudanyuan_loading\nclick kaishizhandou StartTurn");

    // Sets a unit's current HP.
    protected static void Hp(int n, int hp) => T("zhandoudanwei" + n + "/HP/dangqian_HP").text = hp.ToString();
}
