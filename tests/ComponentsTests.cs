/*
 * Loads the menu scene and checks its helper components: the log console, the frame-rate labels,
 * the rotator, screenshots and resource loaders. LoadConsole points Application.persistentDataPath
 * at a new temporary folder, so saved logs and screenshots land where the test can read them. It
 * then returns the console found under UI/Console.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ComponentsTests
{
    private static ConsolePanel LoadConsole()
    {
        Play.Load(Scenes.MENU);
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        return EngineHost.Find("UI/Console").GetComponent<ConsolePanel>();
    }

    [Fact]
    public void LoggedLineReachesTheConsoleWhichOpensAndDrags()
    {
        ConsolePanel console = LoadConsole();
        XTDDebug.Log("hello [b]world[/b] [FF0000]red[-]");
        // Markup in square brackets is removed, and the line is prefixed with its log kind.
        Assert.Equal("[Log] hello world red", console.textLabel.text);

        Assert.True(UICamera.Click(console.button.gameObject));
        EngineHost.Run(0.5f);
        // After half a second of play, the first click has slid the console to its offset
        // position.
        Assert.Equal(console.offset.localPosition, console.transform.localPosition);
        UICamera.Press(console.background.gameObject, true);
        UICamera.Drag(console.background.gameObject, new Vector2(10f, 5f));
        UICamera.Press(console.background.gameObject, false);
        EngineHost.Run(0.5f);
        Assert.Equal(new Vector3(10f, -10f, 0f), console.transform.localPosition);

        UICamera.Click(console.button.gameObject);
        EngineHost.Run(0.5f);
        // A second click slides it away again, to y = -500.
        Assert.Equal(-500f, console.transform.localPosition.y, 3);
    }

    [Fact]
    public void FrameRateLabelsShowTheRate()
    {
        Play.Load(Scenes.MENU);
        EngineHost.Run(1.5f);
        Assert.Equal("50.00", EngineHost.Find("UI/FrameRate/label").GetComponent<UILabel>().text);
        Assert.Equal("50.00 FPS", EngineHost.Find("UI/FPS").GetComponent<UILabel>().text);
    }

    [Fact]
    public void LogKeepsTheLastLinesAndSavesThem()
    {
        LoadConsole();
        for (int i = 0; i < XTDDebug.MAX_LINES + 5; ++i)
        {
            XTDDebug.LogWarning("line " + i);
        }
        XTDDebug.Enabled = false;
        XTDDebug.Log("not kept");
        XTDDebug.Enabled = true;
        XTDDebug.SaveLog();
        string[] lines = File.ReadAllLines(Path.Combine(Application.persistentDataPath, "Log.txt"));
        Assert.Equal(XTDDebug.MAX_LINES, lines.Length);
        Assert.Equal("[Warning] line 5", lines[0]);
        Assert.Equal("[Warning] line 54", lines[lines.Length - 1]);
    }

    [Fact]
    public void ConsoleScrollsOnlyWhenLinesOverflow()
    {
        ConsolePanel console = LoadConsole();
        XTDDebug.Log("a\nb");
        UICamera.Scroll(console.gameObject, -1f);
        // Two lines fit, so scrolling leaves the text unchanged.
        Assert.Equal("[Log] a\nb", console.textLabel.text);

        for (int i = 0; i < 20; ++i)
        {
            XTDDebug.Log("n" + i);
        }
        UICamera.Scroll(console.gameObject, -1f);
        string[] shown = console.textLabel.text.Split('\n');
        // With 22 lines logged, the label shows only as many lines as it can hold, ending with the
        // newest.
        Assert.Equal(console.textLabel.lineCount, shown.Length);
        Assert.Equal("[Log] n19", shown[shown.Length - 1]);
    }

    [Fact]
    public void RotateTurnsBySpeedUntilOffscreen()
    {
        Play.Load(Scenes.MENU);
        Rotate rotate = EngineHost.Find("UI/Rotate").GetComponent<Rotate>();
        float start = rotate.transform.eulerAngles.y;
        EngineHost.Run(1f);
        // The rotator turns 90 degrees in one second of play.
        Assert.Equal(start + 90f, rotate.transform.eulerAngles.y, 2);

        rotate.dontRotateOffscreen = true;
        rotate.SendMessage("OnBecameInvisible");
        EngineHost.Run(1f);
        // With dontRotateOffscreen set, becoming invisible stops the turning.
        Assert.Equal(start + 90f, rotate.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void F10WritesNumberedScreenshots()
    {
        LoadConsole();
        Play.Key(KeyCode.F10);
        Play.Key(KeyCode.F10);
        // Screenshot numbers start at 0 and rise by one with each F10 press.
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Screenshot0.png")));
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Screenshot1.png")));
    }

    [Fact]
    public void LoadersUseWhatTheyLoad()
    {
        Play.Load(Scenes.MENU);
        UIResolutionController resolution = EngineHost.Find("UI/Resolution").GetComponent<UIResolutionController>();
        Assert.NotNull(resolution.atlases[0].reference);
        Assert.NotNull(resolution.fonts[0].reference);
        Assert.NotNull(EngineHost.Find("UI/PrefabLoader/DebugPanel(Clone)"));
    }
}
