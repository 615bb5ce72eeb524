/*
 * Exercises single components on a scene rebuilt before each case: UvMove's sprite-sheet
 * animation, UIDepth's sorting, Gradient's vertex colours and Example's analytics logging.
 * Engine.Frame runs one update with the given delta, and Run repeats 0.02-second frames to cover a
 * span of time, so results depend on how many frames fit in each span.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests
{
    public SceneTests()
    {
        // xUnit builds a new instance for every case, so this Reset gives each case a fresh scene.
        Engine.Reset(Path.Combine(Path.GetTempPath(), "scene-prefs-unused.txt"));
    }

    /// <summary>
    /// Runs frames at t = 0, 0.02, … while t &lt; seconds, so Run(0.09f) runs five frames, at 0,
    /// 0.02, 0.04, 0.06 and 0.08.
    /// </summary>
    static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.02f)
        {
            Engine.Frame(0.02f);
        }
    }

    [Fact]
    public void UvMovePlaysTheSheetAFrameAnIntervalRowByRow()
    {
        GameObject ui = GameObject.Find("Canvas/Sheet");
        // The UI object gets layer 5 and is checked through its RawImage material, while the Cube
        // is checked through its renderer material, and both must animate alike.
        ui.layer = 5;
        ui.AddComponent<UvMove>();
        GameObject.Find("Cube").AddComponent<UvMove>();
        Material onUi = ui.GetComponent<RawImage>().material;
        Material onRenderer = GameObject.Find("Cube").renderer.material;

        Engine.Frame(0.02f);
        // A scale of 0.25 on both axes means a 4×4 grid, and the first frame sits at offset (0,
        // 0.75), the top-left cell.
        Assert.Equal(new Vector2(0.25f, 0.25f), onUi.mainTextureScale);
        Assert.Equal(new Vector2(0f, 0.75f), onUi.mainTextureOffset);
        Assert.Equal(new Vector2(0.25f, 0.25f), onRenderer.mainTextureScale);
        Run(0.09f);
        // After six frames the offset has moved one cell right; later it drops 0.25 to the next
        // row, then wraps back to the top-left cell.
        Assert.Equal(new Vector2(0.25f, 0.75f), onUi.mainTextureOffset);
        Assert.Equal(new Vector2(0.25f, 0.75f), onRenderer.mainTextureOffset);
        Run(0.3f);
        Assert.Equal(new Vector2(0f, 0.5f), onUi.mainTextureOffset);
        Run(1.2f);
        Assert.Equal(new Vector2(0f, 0.75f), onUi.mainTextureOffset);
    }

    [Fact]
    public void UIDepthSortsTheCanvasOrEveryRendererBelow()
    {
        UIDepth ui = GameObject.Find("Panel").AddComponent<UIDepth>();
        ui.order = 3;
        UIDepth world = GameObject.Find("World").AddComponent<UIDepth>();
        world.order = 7;
        // Panel keeps the default isUI, so its Canvas gets overrideSorting with order 3, while
        // World with isUI false gives every Renderer below it order 7, even one nested under
        // Group.
        world.isUI = false;
        Renderer near = GameObject.Find("World/Near").AddComponent<Renderer>();
        Renderer far = GameObject.Find("World/Group/Far").AddComponent<Renderer>();

        Engine.Frame(0.02f);
        Canvas canvas = GameObject.Find("Panel").GetComponent<Canvas>();
        Assert.True(canvas.overrideSorting);
        Assert.Equal(3, canvas.sortingOrder);
        Assert.Equal(7, near.sortingOrder);
        Assert.Equal(7, far.sortingOrder);
        Assert.False(GameObject.Find("World").GetComponent<Canvas>().overrideSorting);
    }

    [Fact]
    public void GradientShadesFromBottomToTopOnlyWhileActive()
    {
        GameObject label = GameObject.Find("Canvas/Label");
        Gradient gradient = label.AddComponent<Gradient>();
        List<UIVertex> vertices = new List<UIVertex>();
        foreach (float y in new[] { 50f, -50f, 0f })
        {
            vertices.Add(new UIVertex { position = new Vector3(0f, y, 0f), color = new Color32(9, 9, 9, 9) });
        }

        // While the label is inactive, ModifyVertices leaves the colours untouched.
        label.SetActive(false);
        gradient.ModifyVertices(vertices);
        Assert.Equal(9, vertices[0].color.r);

        label.SetActive(true);
        // The vertices span y from -50 to 50, so the top vertex becomes white, the bottom black
        // and y 0 halfway (255/2 gives 127), with alpha forced to 255 from 9.
        gradient.ModifyVertices(vertices);
        Assert.Equal(new Color32(255, 255, 255, 255), vertices[0].color);
        Assert.Equal(new Color32(0, 0, 0, 255), vertices[1].color);
        Assert.Equal(127, vertices[2].color.r);
    }

    [Fact]
    public void ExampleReportsTheLevelsItsButtonsStartAndFinish()
    {
        // Console output is captured here and restored in finally, so later cases still write to
        // the real console.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            GameObject.Find("Analytics").AddComponent<Example>();
            Engine.Frame(0.02f);
            Assert.Equal("", output.ToString());
            Engine.pressed.Add("StartLevel");
            // A press added to Engine.pressed is read in the next frame only, since the extra
            // frame after it logs nothing more.
            Engine.Frame(0.02f);
            Engine.Frame(0.02f);
            Engine.pressed.Add("FinishLevel");
            Engine.Frame(0.02f);
            Assert.Equal("Umeng: start level your level name\nUmeng: finish level your level name\n", output.ToString().Replace("\r", ""));
        }
        finally
        {
            Console.SetOut(console);
        }
    }
}
