/*
 * Drives the game through the example's scenes and Program.Command, one xUnit fact a behaviour,
 * checking printed lines, object counts, texts and positions. Engine, Speed, Theme and the other
 * settings are static, so the constructor resets them and points Console output at a fresh
 * StringWriter before each test, and the assembly attribute turns off parallel runs so no two
 * tests share that state at once. Time is counted in frames of 0.02 s: "wait s" runs round(s /
 * 0.02) frames, so a wait of 0.9 followed by 0.2 brackets an event between frames 45 and 55 after
 * the load.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, each through the example's scenes and the player's commands.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Printed counts exact lines in this test's own capture.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        // A previous test may have changed the statics or set Engine.quitting, and Run stops at
        // once while quitting is true.
        Scenes.Register();
        (Speed.nspeed, Theme.ntheme, AudioListener.volume) = (0, 0, 1);
        (WindowXPWindow.move, RemovingVirusApp.virus) = (0, 0);
        Engine.quitting = false;
        // Console.WriteLine output, including the "sound:", "open:" and "ad:" lines, lands in
        // output; Debug.Log and scene-load errors go to stderr and aren't captured.
        Console.SetOut(output);
    }

    static void Play(params string[] commands)
    {
        // A malformed command only prints "unknown command", so a typo shows up as a later failed
        // assertion.
        foreach (var command in commands) Program.Command(command);
    }

    static void Desktop(int theme, int speed)
    {
        (Theme.ntheme, Speed.nspeed) = (theme, speed);
        Engine.Load("Desktop");
    }

    static void Menu()
    {
        Engine.Load("Main Menu");
        // One frame runs Start on every active script of the menu before anything is checked.
        Play("wait 0.02");
    }

    static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// Throws NullReferenceException when the object is inactive or missing, since Find then
    /// returns null.
    /// </summary>
    static string Text(string name) => Find(name).GetComponent<Text>().text;

    /// <summary>
    /// Local position, relative to the parent.
    /// </summary>
    static Vector3 At(string name) => Find(name).transform.localPosition;

    int Printed(string line) => output.ToString().Split('\n').Count(l => l == line);

    /// <summary>
    /// A null parent matches root copies, because the null-conditional gives null when a copy has
    /// no parent.
    /// </summary>
    static int Copies(string name, string parent) =>
        Engine.objects.Count(o => o.name == name + "(Clone)" && o.transform.parent?.gameObject.name == parent);

    [Fact]
    public void ErrorStormCopiesTheThemesWindowEverySpeedSeconds()
    {
        // Theme n picks themes[n - 1], so theme 2 is RAM; at speed 1, 3.5 s (175 frames) gives
        // three copies and three RAM sounds.
        Desktop(theme: 2, speed: 1);
        Play("wait 3.5");
        Assert.Equal(3, Copies("ErrorRAM", "windows"));
        Assert.Equal(3, Printed("sound: RAM"));
    }

    [Fact]
    public void SpeedButtonsChangeTheSpeedLabel()
    {
        Menu();
        // From 0, two increases and a decrease give 1; the extra frame runs before the label is
        // read.
        Play("click Speed increase", "click Speed increase", "click Speed decrease", "wait 0.02");
        Assert.Equal("1", Text("speedText"));
    }

    [Fact]
    public void ThemeButtonsChangeTheThemeName()
    {
        Menu();
        Assert.Equal("Default", Text("themeText"));
        // Stepping from theme 1 ("Default") to theme 2 shows that theme's name.
        Play("click Theme themeselectionadd", "wait 0.02");
        Assert.Equal("Download more RAM", Text("themeText"));
    }

    [Fact]
    public void SpeedAndThemeStayInTheirBounds()
    {
        (Speed.nspeed, Theme.ntheme) = (-5, 0);
        // After one frame, -5 and 0 are expected to read -1 and 1; a decrease at -1 and a step
        // below theme 1 change nothing, and a step up from 9 shows "MEMZ".
        Engine.Load("Main Menu");
        Play("wait 0.02");
        Assert.Equal((-1, 1), (Speed.nspeed, Theme.ntheme));
        Play("click Speed decrease", "click Theme themeselectionminus", "wait 0.02");
        Assert.Equal(("-1", 1), (Text("speedText"), Theme.ntheme));
        Theme.ntheme = 9;
        Play("click Theme themeselectionadd", "wait 0.04");
        Assert.Equal("MEMZ", Text("themeText"));
    }

    [Fact]
    public void ChangeSceneLoadsAtTheEndOfTheFrameAndKeepsTheSettings()
    {
        Menu();
        Play("click Speed increase", "click Menu ChangeScene Desktop");
        // ChangeScene only queues the scene, which loads at the end of the next frame; the static
        // speed of 1 survives the load.
        Assert.Equal("Main Menu", Engine.scene);
        Play("wait 0.02");
        Assert.Equal(("Desktop", 1, 1), (Engine.scene, Speed.nspeed, Theme.ntheme));
        Menu();
        // An unknown scene name is logged to stderr and the menu stays loaded.
        Play("click Menu ChangeScene Nowhere", "wait 0.02");
        Assert.Equal("Main Menu", Engine.scene);
    }

    [Fact]
    public void MutedSoundPrintsNothingUntilUnmuted()
    {
        Menu();
        // With sound muted, 55 frames at speed 1 still copy one Default window but print nothing,
        // since the stub prints sounds only while AudioListener.volume is above zero.
        Play("click Speed increase", "click Sound MuteAll", "click Menu ChangeScene Desktop", "wait 1.1");
        Assert.Equal(1, Copies("ErrorDefault", "windows"));
        Assert.DoesNotContain("sound:", output.ToString());
        Engine.Load("Main Menu");
        Play("click Sound UnMuteAll", "click Menu ChangeScene Desktop", "wait 1.1");
        Assert.Equal(1, Printed("sound: Default"));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Menu();
        // Each of the four buttons is expected to open its page exactly once.
        Play("click Links youtube", "click Links twitter", "click Links discord", "click Links privacypolicy");
        Assert.Equal(1, Printed("open: https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID"));
        Assert.Equal(1, Printed("open: https://twitter.com/example_developer"));
        Assert.Equal(1, Printed("open: http://discord.gamestudio.example/"));
        Assert.Equal(1, Printed("open: http://gamestudio.example/privacypolicy_wxps"));
    }

    [Fact]
    public void TheScreenIsFullHdFullScreen()
    {
        // Starts from a windowed 640 x 480 so that the check shows loading the menu set the size.
        Screen.SetResolution(640, 480, false);
        Menu();
        Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void AnInterstitialLoadsAndShowsOnlyWhenReady()
    {
        admob_ads.show_ad();
        // The ad plug-in is a static singleton that earlier tests may already have set up, so this
        // first call's output depends on test order and is discarded.
        output.GetStringBuilder().Clear();
        Menu();
        admob_ads.show_ad();
        admob_ads.show_ad();
        // The loaded menu sets up the plug-in; of the two calls, only one shows, because in the
        // stub showing an interstitial uses it up.
        Assert.Equal(1, Printed("ad: interstitial shows"));
    }

    [Fact]
    public void ThemeEightMixesTheFirstSixThemes()
    {
        // Over 4.5 s at speed 1, theme 8 is expected to leave five copies from the first six
        // themes, never IE, and to leave Theme.ntheme set to one of themes 1 to 6.
        Desktop(theme: 8, speed: 1);
        Play("wait 4.5");
        var copies = Engine.objects.Where(o => o.name.EndsWith("(Clone)") && o.transform.parent?.gameObject.name == "windows");
        Assert.Equal(5, copies.Count());
        Assert.DoesNotContain(copies, o => o.name == "ErrorIE(Clone)");
        Assert.InRange(Theme.ntheme, 1, 6);
    }

    [Fact]
    public void ThemeNineSwitchesTheStormOffAndOpensTheBrowserAtOnce()
    {
        // Theme 9 is expected to set speed to -1 and copy no error windows, and the browser opens
        // one frame after launch instead of after twenty seconds.
        Desktop(theme: 9, speed: 3);
        Play("wait 2.5");
        Assert.Equal(-1, Speed.nspeed);
        Assert.DoesNotContain(Engine.objects, o => o.name.StartsWith("Error") && o.name.EndsWith("(Clone)"));
        Play("click InternetExplorer launch_ie", "wait 0.02");
        Assert.NotNull(Find("IE"));
    }

    [Fact]
    public void AOneShotSpawnerMakesOneWindowForItsThemeOnly()
    {
        var themes = new[] { "Default", "RAM", "W10", "Selfdestruct", "EndHumanity", "Cake", "IE" };
        for (var theme = 1; theme <= 7; theme++)
        {
            var name = themes[theme - 1];
            // Each iteration reloads the desktop, clearing the previous copies; output isn't
            // cleared, but each theme's sound name differs, so each count stays one.
            Desktop(theme, speed: 4);
            Play("wait 0.9");
            Assert.Equal(0, Copies("Error" + name, "windows"));
            Play("wait 0.2");
            Assert.Equal(1, Copies("Error" + name, "windows"));
            // The copy is expected at the spawners object's local position, and no other clone may
            // exist anywhere.
            Assert.Equal(At("spawners"), At("Error" + name + "(Clone)"));
            Assert.Equal(1, Printed("sound: " + name));
            Assert.Single(Engine.objects, o => o.name.EndsWith("(Clone)"));
        }
    }

    [Fact]
    public void TimedSpawnersCopyAfterThreeAndAfterFifteenToTwentyNineSeconds()
    {
        Desktop(theme: 9, speed: 0);
        Play("wait 2.9");
        // A null parent means the copies are root objects; the W10 copy appears between 2.9 and
        // 3.1 s.
        Assert.Equal(0, Copies("ErrorW10", null));
        Play("wait 0.2");
        Assert.Equal(1, Copies("ErrorW10", null));
        Play("wait 11.8");
        Assert.Equal(0, Copies("ErrorEndHumanity", null));
        Play("wait 14.2");
        // The EndHumanity copy appears between 14.9 s (2.9 + 0.2 + 11.8) and 29.1 s (+ 14.2),
        // which covers a delay anywhere from 15 to 29 s.
        Assert.Equal(1, Copies("ErrorEndHumanity", null));
        Assert.Equal(At("spawners"), At("ErrorEndHumanity(Clone)"));
        Assert.Equal(1, Printed("sound: EndHumanity"));
    }

    [Fact]
    public void ClosingAnErrorWindowRemovesItAndTheExitButtonCopiesIt()
    {
        Desktop(theme: 9, speed: 1);
        // The clicks go to the template itself and are expected to print two Cake sounds and leave
        // one copy at the origin under windows.
        Play("click ErrorCake playSound", "click ErrorCake exitButton");
        Assert.Equal(2, Printed("sound: Cake"));
        Assert.Equal(new Vector3(), At("ErrorCake(Clone)"));
        Assert.Equal(1, Copies("ErrorCake", "windows"));
        // Find matches the copy by its "(Clone)" name; it is gone after a frame while the template
        // stays.
        Play("click ErrorCake(Clone) DestroyGameObject", "wait 0.02");
        Assert.Equal(0, Copies("ErrorCake", "windows"));
        Assert.NotNull(Find("ErrorCake"));
    }

    [Fact]
    public void DraggingMovesTheWindowToThePointer()
    {
        Desktop(theme: 9, speed: 1);
        // BonziBuddy is installed first because the drag command, like Find, sees only active
        // objects; each window's world position is expected to equal the pointer.
        Play("click InternetExplorer install_bonzibuddy", "drag BonziBuddy 300 200", "drag ErrorIE -40 25");
        Assert.Equal(new Vector3(300, 200, 0), Find("BonziBuddy").transform.position);
        Assert.Equal(new Vector3(-40, 25, 0), Find("ErrorIE").transform.position);
    }

    [Fact]
    public void AtSpeedZeroTheStormCopiesEveryFrameAndWindowsGoAfterTenSeconds()
    {
        Desktop(theme: 2, speed: 0);
        Play("wait 1");
        // At speed 0, 50 frames are expected to give 49 copies, and the Default template to
        // disappear between 9.9 and 10.1 s after the load.
        Assert.Equal(49, Copies("ErrorRAM", "windows"));
        Play("wait 8.9");
        Assert.NotNull(Find("ErrorDefault"));
        Play("wait 0.2");
        Assert.Null(Find("ErrorDefault"));
    }

    [Fact]
    public void CopiesOfTheCursorImagesGoAfterOneSecond()
    {
        Desktop(theme: 9, speed: 1);
        Play("wait 0.02", "click MEMZ beginMEMZ", "wait 3");
        var trail = Engine.objects.Count(o => o.name.StartsWith("cursor") && o.name.EndsWith("(Clone)"));
        // Cursor copies come and go, so only a range is checked, while the ten originals must
        // remain.
        Assert.InRange(trail, 1, 51);
        Assert.All(Enumerable.Range(1, 10), i => Assert.NotNull(Find("cursor" + i)));
    }

    [Fact]
    public void EachGlitchDragLeavesTheImageAtThePointer()
    {
        Desktop(theme: 9, speed: 1);
        Play("drag glitch 100 200", "drag glitch 300 400");
        var left = Engine.objects.Where(o => o.name.StartsWith("xp") && o.transform.parent?.gameObject.name == "windows");
        // Objects keep creation order, so the two left-behind images line up with the two drags.
        Assert.Equal(new[] { new Vector3(100, 200, 0), new Vector3(300, 400, 0) }, left.Select(o => o.transform.position));
    }

    [Fact]
    public void TheStartButtonShowsAndHidesTheStartMenu()
    {
        Desktop(theme: 9, speed: 1);
        Play("click StartButton SButton");
        // Each SButton click toggles the start menu.
        Assert.NotNull(Find("startmenu"));
        Play("click StartButton SButton");
        Assert.Null(Find("startmenu"));
    }

    [Fact]
    public void TheClockShowsTheTimeSinceItStarted()
    {
        Desktop(theme: 9, speed: 1);
        Play("wait 75.52");
        // 75.52 s is 3776 frames; 1:15.50 is 3775 frames of 0.02 s, the span from the first frame,
        // when Start runs, to the last.
        Assert.Equal("1:15.50", Text("Clock"));
    }

    [Fact]
    public void TheBrowserOpensAfterTwentySecondsAndInstallsTheApps()
    {
        Desktop(theme: 1, speed: 1);
        // On theme 1 the browser appears between 19.9 and 20.1 s after launch; each install then
        // shows its app at once.
        Play("click InternetExplorer launch_ie", "wait 19.9");
        Assert.Null(Find("IE"));
        Play("wait 0.2");
        Assert.NotNull(Find("IE"));
        Play("click InternetExplorer exit_ie");
        Assert.Null(Find("IE"));
        foreach (var app in new[] { "antivirus", "bonzibuddy", "emojivirus", "clippy", "wannacry", "jpnvirus" })
            Play("click InternetExplorer install_" + app);
        Assert.All(new[] { "AntiVirus", "BonziBuddy", "EmojiVirusExe", "Clippy", "WannaCryIcon", "JpnVirus" }, app => Assert.NotNull(Find(app)));
    }

    [Fact]
    public void TheAntivirusStopsTheStormAfterThirtySeconds()
    {
        Desktop(theme: 1, speed: 1);
        Play("click InternetExplorer install_antivirus", "click AntiVirus antivirus_app");
        Assert.NotNull(Find("AntiVirusWindow"));
        Play("wait 31");
        Assert.Equal("Viruses Successfully Removed!", Text("status"));
        // The copy count taken after the scan must not grow over the next 5 s, which shows the
        // storm has stopped.
        var copies = Copies("ErrorDefault", "windows");
        Play("wait 5", "click AntiVirus antivirus_app_exit");
        Assert.Equal(copies, Copies("ErrorDefault", "windows"));
        Assert.Null(Find("AntiVirusWindow"));
    }

    [Fact]
    public void BonziTalksAlongEachPathAndLaughsInBiggerCopies()
    {
        Desktop(theme: 9, speed: 1);
        Play("click InternetExplorer install_bonzibuddy", "wait 0.02");
        Assert.NotNull(Find("bonzi"));
        Play("click BonziBuddy btnPath1", "click BonziBuddy btnPath1_2");
        Assert.Equal((null, null, "Great"), (Find("bonzi"), Find("Hi"), Find("Great")?.name));
        Play("click BonziBuddy btnPath2", "click BonziBuddy btnPath2_1", "click BonziBuddy btnPath2_2", "click BonziBuddy btnPath2_3", "click BonziBuddy btnPath2_4");
        Assert.Equal((null, "hithim"), (Find("idc"), Find("hithim")?.name));
        // Seven Default sounds are expected across the six path clicks and the install.
        Assert.Equal(7, Printed("sound: Default"));
        Play("click BonziBuddy exit", "wait 3.02");
        var spam = Engine.objects.Where(o => o.name == "bonziSpam(Clone)" && o.transform.parent.gameObject.name == "windows");
        // After exit, three bonziSpam copies under windows are expected, scaled 1, 2 and 3 in
        // creation order, each with a laugh.
        Assert.Equal(new float[] { 1, 2, 3 }, spam.Select(o => o.transform.localScale.x));
        Assert.Equal(3, Printed("sound: BonziLaugh"));
    }

    [Fact]
    public void ClippyStepsThroughItsDialogue()
    {
        Desktop(theme: 9, speed: 1);
        Play("click InternetExplorer install_clippy", "click Clippy launch_clippy", "click Clippy increment_tap", "wait 0.02");
        Assert.Equal(("Excuse me? You wouldn't like my help? Is that correct?", "Yes", "Yes"), (Text("clippyText"), Text("button1"), Text("button2")));
        // Ten more taps reach the step where the window moves between two frames; one further tap
        // sets the buttons to "1" and "2".
        for (var tap = 2; tap <= 11; tap++) Play("click Clippy increment_tap");
        Play("wait 0.02");
        var before = At("ClippyWindow");
        Play("wait 0.02");
        Assert.NotEqual(before, At("ClippyWindow"));
        Play("click Clippy increment_tap", "wait 0.02");
        Assert.Equal(("1", "2"), (Text("button1"), Text("button2")));
    }

    [Fact]
    public void TheEmojiVirusCopiesTheEmojiWhenItStartsWithTheFlagSet()
    {
        Desktop(theme: 9, speed: 1);
        Play("click InternetExplorer install_emojivirus", "wait 0.5", "click EmojiVirusExe launch_emoji_virus", "wait 0.5");
        // Launching from the exe's other method copies nothing; after launch_emoji_virus_exe the
        // copy appears between 0.2 and 0.24 s, at EmojiVirus's local position.
        Assert.Equal(0, Copies("emoji", "windows"));
        Play("click EmojiVirusExe launch_emoji_virus_exe", "wait 0.2");
        Assert.Equal(0, Copies("emoji", "windows"));
        Play("wait 0.04");
        Assert.Equal(1, Copies("emoji", "windows"));
        Assert.Equal(At("EmojiVirus"), At("emoji(Clone)"));
        Assert.Equal(1, Printed("sound: Emoji"));
    }

    [Fact]
    public void TheJpnVirusCopiesItsImageWhenItStarts()
    {
        Desktop(theme: 9, speed: 1);
        Play("click InternetExplorer install_jpnvirus", "click JpnVirus launch_jpn_virus", "wait 0.3");
        // The jpn copy appears between 0.3 and 0.32 s after launch.
        Assert.Equal(0, Copies("jpn", "windows"));
        Play("wait 0.02");
        Assert.Equal(1, Copies("jpn", "windows"));
        Assert.Equal(At("JpnVirus"), At("jpn(Clone)"));
        Assert.Equal(1, Printed("sound: Jpn"));
    }

    [Fact]
    public void PayingTheRansomStopsTheCountersAndHidesTheWindow()
    {
        Desktop(theme: 9, speed: 1);
        Play("click InternetExplorer install_wannacry", "click WannaCryIcon launch_wannacrygo", "wait 1.04");
        // After 1.04 s, or 52 frames, the counters read 29 and 119 and the ransom £27k.
        Assert.Equal(("29", "119", "£27k"), (Text("countdown"), Text("countdown2"), Text("payment")));
        Play("click WannaCry paybitcoinnow", "wait 9.9");
        // Paying freezes both counters for the next 9.9 s, and the window is hidden by 10.1 s.
        Assert.Equal(("29", "119", "Thanks ;)"), (Text("countdown"), Text("countdown2"), Text("payButton")));
        Play("wait 0.2");
        Assert.Null(Find("WannaCry"));
    }

    [Fact]
    public void TheRansomTriplesWhenCounterTwoEndsAndLoadsTheBlueScreenWhenCounterOneEnds()
    {
        Desktop(theme: 9, speed: 1);
        Play("click InternetExplorer install_wannacry", "click WannaCryIcon launch_wannacrygo", "wait 0.02");
        // Setting timeLeft2 shortens counter two to 2 s; within 2.1 s it restarts at 30 and the
        // ransom triples, 27 x 3 = 81, and counter one running out in the next 28 s loads the blue
        // screen.
        Find("WannaCry").GetComponent<wannacry>().timeLeft2 = 2;
        Play("wait 2.1");
        Assert.Equal(("30", "£81k"), (Text("countdown2"), Text("payment")));
        Play("wait 28");
        Assert.Equal("BSOD", Engine.scene);
    }

    [Fact]
    public void MemzRunsItsScreenChaos()
    {
        Desktop(theme: 9, speed: 1);
        // Times below add up from the click: 1.02, 2.02, 4.02, 5.02 and 6.02 s, each check taken
        // after its wait; the taskbar's x scale of -1 means it is mirrored.
        Play("wait 0.02", "click MEMZ beginMEMZ");
        Assert.NotNull(Find("notepad"));
        Assert.Equal(1, Copies("ErrorDefault", "Canvas"));
        var invert = Find("MEMZ").GetComponent<memz>().invert;
        Play("wait 1.02");
        Assert.Equal(1, invert.GetFloat("_Threshold"));
        Play("wait 1");
        Assert.Equal(0, invert.GetFloat("_Threshold"));
        Play("wait 2");
        Assert.Equal(-1, Find("taskbar").transform.localScale.x);
        Play("wait 1");
        Assert.NotNull(Find("startmenu"));
        Assert.Equal(0.95f, Find("dupeScreen(Clone)").transform.localScale.x);
        Play("wait 1");
        Assert.Null(Find("startmenu"));
        Assert.Equal(1, Copies("IE", "Canvas"));
        Assert.Equal(90, Find("wallpaper").transform.localRotation.eulerAngles.z);
        // Seven sound lines in all are expected over the whole sequence.
        Assert.Equal(7, output.ToString().Split('\n').Count(l => l.StartsWith("sound:")));
    }

    [Fact]
    public void TheMemzIconShowsOnlyOnThemeNine()
    {
        Desktop(theme: 1, speed: 1);
        Play("wait 0.02");
        // The MEMZ icon is hidden after one frame on any theme but 9.
        Assert.Null(Find("MEMZ"));
        Desktop(theme: 9, speed: 1);
        Play("wait 0.02");
        Assert.NotNull(Find("MEMZ"));
    }

    [Fact]
    public void TheBlueScreenReturnsToTheMenuAndShowsTheAd()
    {
        Menu();
        Play("click Menu ChangeScene BSOD", "wait 4.9");
        Assert.Equal("BSOD", Engine.scene);
        // The blue screen returns to the menu between 4.9 and 5.1 s and shows one interstitial.
        Play("wait 0.2");
        Assert.Equal("Main Menu", Engine.scene);
        Assert.Equal(1, Printed("ad: interstitial shows"));
    }

    [Fact]
    public void TheBootSequenceRunsOnItsTimers()
    {
        Engine.Load("Boot");
        // win10 shows between 9.9 and 10.1 s, win10error and one store page by 20.1 s, and the
        // menu is back by 25.1 s.
        Play("wait 9.9");
        Assert.Null(Find("win10"));
        Play("wait 0.2");
        Assert.NotNull(Find("win10"));
        Play("wait 10");
        Assert.NotNull(Find("win10error"));
        Assert.Equal(1, Printed("open: https://play.google.com/store/apps/details?id=com.example.Win10Simulator"));
        Play("wait 5");
        Assert.Equal("Main Menu", Engine.scene);
    }

    [Fact]
    public void TheQuitSceneQuitsAfterTwoSeconds()
    {
        Engine.Load("Shutdown");
        Play("wait 1.9");
        Assert.False(Engine.quitting);
        // Quitting is set between 1.9 and 2.1 s; once it is set, Run stops running frames.
        Play("wait 0.2");
        Assert.True(Engine.quitting);
    }

    [Fact]
    public void TheTenthTapOnTheLogoLoadsTheEasterEggScene()
    {
        Menu();
        // Nine taps leave the menu in place; the tenth queues Boot, which loads at the end of the
        // next frame.
        for (var tap = 1; tap <= 9; tap++) Play("click Logo ee_1");
        Play("wait 0.02");
        Assert.Equal("Main Menu", Engine.scene);
        Play("click Logo ee_1", "wait 0.02");
        Assert.Equal("Boot", Engine.scene);
    }

    [Fact]
    public void ParkedWindowsMoveOnTheirSwitches()
    {
        Desktop(theme: 9, speed: 1);
        Play("wait 0.02");
        // After one frame the window is parked at x 2500; MoveWindow brings it to x 0.
        Assert.Equal(new Vector3(2500, 0, -120), At("XPWindow"));
        Play("click XPWindow MoveWindow");
        Assert.Equal(new Vector3(0, 0, -120), Find("XPWindow").transform.position);
        (WindowXPWindow.move, RemovingVirusApp.virus) = (1, 2);
        Play("wait 0.02");
        Assert.Equal((new Vector3(2500, 0, -120), new Vector3(0, 0, -120)), (At("XPWindow"), At("RemovingVirus")));
        (WindowXPWindow.move, RemovingVirusApp.virus) = (2, 1);
        Play("wait 0.02");
        Assert.Equal((new Vector3(0, 0, -120), new Vector3(2500, 0, -120)), (At("XPWindow"), At("RemovingVirus")));
    }
}
