using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the game as the player starts it, with its own PlayerPrefs file and the console
/// caught, driven by the player's commands.
/// </summary>
public sealed class Play : IDisposable
{
    public const string Level = "Canvas/1jijiemian/";
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string prefs = Path.GetTempFileName();

    /// <summary>Starts the game on saved PlayerPrefs lines.</summary>
    public Play(string savedPrefs = "")
    {
        File.WriteAllText(prefs, savedPrefs);
        Console.SetOut(output);
        Program.Setup(prefs);
    }

    /// <summary>A new run of the player on the same PlayerPrefs.</summary>
    public void Restart()
    {
        Program.Setup(prefs);
    }

    /// <summary>Saved PlayerPrefs lines with the levels up to this one open.</summary>
    public static string Open(int level)
    {
        return "AchHanber31=1\nAchpagame=" + level + "\n";
    }

    public string Out
    {
        get { return output.ToString(); }
    }

    /// <summary>Runs the commands and gives what they printed.</summary>
    public string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Program.Command(command);
        }
        return output.ToString().Substring(from);
    }

    public bool Shown(string path)
    {
        GameObject obj = Engine.Find(path, false);
        return obj != null && obj.activeInHierarchy;
    }

    public string Text(string path)
    {
        return Engine.Find(path, false).GetComponent<Text>().text;
    }

    public string Sprite(string path)
    {
        Sprite sprite = Engine.Find(path, false).GetComponent<Image>().sprite;
        return sprite == null ? null : sprite.name;
    }

    public bool Grey(string path)
    {
        Color32 color = Engine.Find(path, false).GetComponent<Image>().color;
        return color.r != 255;
    }

    public float Slider(string path)
    {
        return Engine.Find(path, false).GetComponent<Slider>().value;
    }

    public int Saved(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    /// <summary>From the start screen into a level: start, then its button on level select.</summary>
    public void Enter(int level)
    {
        int page = (level - 1) / 24;
        Do("click Canvas/zhujiemian/shart_bg/start");
        for (int i = 0; i < page; i++)
        {
            Do("click Canvas/zhujiemian/xuanguan/NE");
        }
        Do("click Canvas/zhujiemian/xuanguan/page" + page + "/" + (level - 1));
    }

    /// <summary>Waits until a customer sits and gives their seat.</summary>
    public int Customer()
    {
        for (int t = 0; t < 200; t++)
        {
            int seat = Enumerable.Range(0, 5).FirstOrDefault(i => Shown(Level + "juese/Image" + i + "/" + i), -1);
            if (seat >= 0)
            {
                return seat;
            }
            Do("wait 0.1");
        }
        throw new Exception("no customer came");
    }

    public string Order(int seat)
    {
        return Sprite(Level + "juese/Image" + seat + "/" + seat).Substring("UI/chengping/".Length);
    }

    public string Mood(int seat)
    {
        Texture face = Engine.Find(Level + "Chartect/" + seat, false).GetComponent<RawImage>().material.mainTexture;
        return face.name.Substring(face.name.Length - 1);
    }

    /// <summary>Taps a dish's ingredients, presses Make and waits for it to cook.</summary>
    public void Cook(string dish)
    {
        foreach (char food in dish)
        {
            Do("click " + Level + "hezi/" + (food == 'H' ? "zhu/" : food == 'P' ? "tiaoliao/" : "hezi/") + food);
        }
        Do("click " + Level + "xiafang/Make", "wait 1.6");
    }

    public void Deliver(int seat)
    {
        Do("drag Canvas/Image6 " + Level + "Chartect/" + seat);
    }

    /// <summary>Serves the next customer the dish they ordered and collects the coin.</summary>
    public void Serve()
    {
        int seat = Customer();
        Cook(Order(seat));
        Deliver(seat);
        Do("wait 2.1", "click " + Level + "xiafang/Money/" + seat);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
