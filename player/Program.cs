// The start: does Unity's part for the game's scripts and no more. It sets up what the unwritten
// scene holds that no script finds by path, runs the frames, and takes typed input, one command a
// line: click PATH, drag PATH TARGET, wait SECONDS, show [PATH], quit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Length of one simulated frame in seconds. wait divides by it, so "wait 1.5" runs
    /// Math.Round(1.5 / 0.02) = 75 frames.
    /// </summary>
    public const float FrameTime = 0.02f;

    public static void Main()
    {
        // PlayerPrefs are kept in a file beside the built program, so saved values carry over from
        // one run to the next.
        Setup(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
        string line;
        // Reading stops at end of input or once Application.Quit has set Engine.quit, even when a
        // frame run by the previous command set it.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    /// <summary>Builds the scene around GoGame on the "Main Camera" and runs the first frame.</summary>
    public static void Setup(string prefsFile)
    {
        // Reset comes first because it empties the scene and the registered behaviours left by an
        // earlier Setup in the same process.
        Engine.Reset(prefsFile);
        // GameObject.Find in this engine makes any missing object along the path, so these calls
        // also build the scene. AddComponent registers each behaviour for the frame loop.
        GameObject.Find("Main Camera").AddComponent<GoGame>();
        GameObject.Find("Canvas/Image6").AddComponent<DraggableObjectScene>();
        GameObject.Find("Canvas/1jijiemian/hezi/zhu/TG").AddComponent<DraggableObjectScene>();
        GameObject.Find("Canvas/ZZ").AddComponent<UvMove>();
        // Seats 0 to 4 get the "Player" tag and a Collider. Drag puts that Collider under the
        // pointer so Physics.Raycast can hit a seat.
        for (int i = 0; i < 5; i++)
        {
            GameObject face = GameObject.Find("Canvas/1jijiemian/Chartect/" + i);
            face.tag = "Player";
            face.AddComponent<Collider>();
        }
        // Sets the Text under each name of MyClass.foodshi to "10" before any script has run.
        foreach (string food in Enum.GetNames(typeof(MyClass.foodshi)))
        {
            GameObject.Find("Canvas/2jijiemian/dianhua/" + food + "/Text").GetComponent<Text>().text = "10";
        }
        // This first frame runs Start on GoGame and the other behaviours added above, because
        // Frame starts only behaviours that are registered and shown.
        Engine.Frame(FrameTime);
    }

    public static void Command(string line)
    {
        // Splitting drops empty entries, so extra spaces do no harm, and a blank line gives no
        // words and prints nothing.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "click")
        {
            Click(words[1]);
        }
        else if (words.Length == 3 && words[0] == "drag")
        {
            Drag(words[1], words[2]);
        }
        else if (words.Length == 2 && words[0] == "wait")
        {
            int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime);
            // Stops early when a frame quits the game.
            for (int i = 0; i < frames && !Engine.quit; i++)
            {
                Engine.Frame(FrameTime);
            }
        }
        else if (words.Length <= 2 && words.Length > 0 && words[0] == "show")
        {
            // With no path, the whole scene is printed from its roots.
            Show(words.Length == 2 ? words[1] : null);
        }
        else if (words.Length == 1 && words[0] == "quit")
        {
            Application.Quit();
        }
        else if (words.Length > 0)
        {
            // Any other non-empty line prints the usage, including a known command with the wrong
            // word count.
            Console.WriteLine("commands: click PATH | drag PATH TARGET | wait SECONDS | show [PATH] | quit");
        }
    }

    /// <summary>
    /// Looks the path up without creating it, unlike GameObject.Find. It gives null, with a
    /// message, when the object is missing or it or an ancestor is inactive.
    /// </summary>
    static GameObject Shown(string path)
    {
        GameObject obj = Engine.Find(path, false);
        if (obj == null || !obj.activeInHierarchy)
        {
            Console.WriteLine(path + " is not shown");
            return null;
        }
        return obj;
    }

    static void Click(string path)
    {
        GameObject obj = Shown(path);
        if (obj != null)
        {
            // Every Button on the object is pressed, each under Engine.Run, so an exception is
            // printed and the other buttons still run. One frame follows so that Update sees the
            // result.
            foreach (Button button in obj.GetComponents<Button>())
            {
                Engine.Run("click " + path, button.onClick.Invoke);
            }
            Engine.Frame(FrameTime);
        }
    }

    static void Drag(string path, string target)
    {
        GameObject obj = Shown(path);
        if (obj == null)
        {
            return;
        }
        // The target need not be shown. A missing target leaves no pointer, and Physics.Raycast
        // also ignores a collider whose object is inactive.
        GameObject over = Engine.Find(target, false);
        Engine.pointer = over == null ? null : over.GetComponents<Collider>().FirstOrDefault();
        Input.mousePosition = over == null ? new Vector3() : over.transform.position;
        // One event object is passed to all down, drag and up handlers, in that order, before the
        // frame runs.
        PointerEventData data = new PointerEventData();
        foreach (IPointerDownHandler h in obj.GetComponents<Component>().OfType<IPointerDownHandler>())
        {
            Engine.Run("drag " + path, () => h.OnPointerDown(data));
        }
        foreach (IDragHandler h in obj.GetComponents<Component>().OfType<IDragHandler>())
        {
            Engine.Run("drag " + path, () => h.OnDrag(data));
        }
        foreach (IPointerUpHandler h in obj.GetComponents<Component>().OfType<IPointerUpHandler>())
        {
            Engine.Run("drag " + path, () => h.OnPointerUp(data));
        }
        // Cleared before the frame, so raycasts in later frames hit nothing.
        Engine.pointer = null;
        Engine.Frame(FrameTime);
    }

    /// <summary>Prints each shown object under the path with what it shows: the screen.</summary>
    static void Show(string path)
    {
        if (path == null)
        {
            foreach (GameObject root in Engine.Roots)
            {
                Print(root.transform, root.name, "");
            }
        }
        else
        {
            GameObject obj = Shown(path);
            if (obj != null)
            {
                Print(obj.transform, path, "");
            }
        }
    }

    /// <summary>
    /// Skips an inactive object along with everything below it. Printing starts at the roots or at
    /// a shown object, so only objects active in the hierarchy appear. Each child is indented two
    /// spaces more than its parent.
    /// </summary>
    static void Print(Transform t, string label, string indent)
    {
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        string line = indent + label;
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            if (c is Text)
            {
                line += " \"" + ((Text)c).text + "\"";
            }
            else if (c is Image)
            {
                Image im = (Image)c;
                line += " [" + (im.sprite == null ? "" : im.sprite.name) + "]";
                Color32 color = im.color;
                // Any colour channel below 255 marks the image grey. Alpha is not checked.
                if (color.r != 255 || color.g != 255 || color.b != 255)
                {
                    line += " grey";
                }
            }
            else if (c is RawImage)
            {
                Material m = ((RawImage)c).material;
                // The offset is printed only when the scale's x is non-zero, to two decimals, e.g.
                // " frame (0.25, 0.00)".
                line += m.mainTexture == null ? "" : " <" + m.mainTexture.name + ">";
                line += m.mainTextureScale.x == 0 ? "" : string.Format(CultureInfo.InvariantCulture, " frame ({0:0.00}, {1:0.00})", m.mainTextureOffset.x, m.mainTextureOffset.y);
            }
            else if (c is Slider)
            {
                line += " " + ((Slider)c).value.ToString("0.00", CultureInfo.InvariantCulture);
            }
        }
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            Print(t.GetChild(i), t.GetChild(i).name, indent + "  ");
        }
    }
}
