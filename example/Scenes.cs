/*
 * Builds each scene's object tree in code and registers one builder a scene name, which
 * Engine.Load calls after clearing the old objects. Builders create objects under parents, attach
 * the game's scripts and wire their fields, either directly or, where the field name is composed
 * from a theme or index, through Set by reflection. Desktop makes one template error window a
 * theme and hands the same templates and clips to the storm spawner, the one-shot spawners and
 * MEMZ, so index i in themes, clips and errors means one theme throughout. Objects built inactive
 * stay invisible to GameObject.Find until SetActive(true) is called on them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as the engine would load them, and registers them by name.
/// Art and sound are blank placeholders with names.
/// </summary>
public static class Scenes
{
    // Materials are assets: they outlive the scenes.
    static readonly Material invert = new Material { name = "invert" }, invert2 = new Material { name = "invert2" };

    public static void Register()
    {
        // Keys are the names given to Engine.Load and SceneManager.LoadScene; registering again
        // replaces the same entries, so calling Register before every test is harmless.
        Engine.scenes["Main Menu"] = MainMenu;
        Engine.scenes["Desktop"] = Desktop;
        // The blue screen is a single root object carrying only the Error script.
        Engine.scenes["BSOD"] = () => Make("BSOD").AddComponent<Error>();
        Engine.scenes["Boot"] = Boot;
        Engine.scenes["Shutdown"] = Shutdown;
    }

    static void MainMenu()
    {
        var canvas = Make("Canvas");
        // The Speed and Theme labels are siblings of their scripts' objects under Canvas, not
        // children of them.
        var speed = Make("Speed", canvas).AddComponent<Speed>();
        speed.speedText = Label("speedText", canvas);
        var theme = Make("Theme", canvas).AddComponent<Theme>();
        theme.themeText = Label("themeText", canvas);
        var startUp = Make("StartUp").AddComponent<StartUp>();
        (startUp.speed, startUp.theme) = (speed, theme);
        Make("Menu", canvas).AddComponent<Menu>();
        var sound = Make("Sound", canvas);
        // Both sound scripts sit on one object, so "click Sound ..." finds whichever of them
        // declares the method name.
        sound.AddComponent<MuteAllSounds>();
        sound.AddComponent<UnmuteAllSounds>();
        Make("Links", canvas).AddComponent<Youtube>();
        // The logo script is pointed at the Boot scene.
        Make("Logo", canvas).AddComponent<EE_1>().scenename = "Boot";
        Make("Ads").AddComponent<admob_ads>();
        Make("ScreenRes").AddComponent<ScreenRes>();
    }

    static void Desktop()
    {
        var canvas = Make("Canvas");
        var audio = Make("Audio", canvas).AddComponent<AudioSource>();
        var wallpaper = Make("wallpaper", canvas);
        var windows = Make("windows", canvas);

        // The error windows that the spawners copy, one a theme, each closable and draggable.
        var themes = new[] { "Default", "RAM", "W10", "Selfdestruct", "EndHumanity", "Cake", "IE" };
        // Each clip is named after its theme, so a theme's sound prints as, for example, "sound:
        // RAM".
        var clips = themes.Select(Clip).ToArray();
        // Templates are active children of windows; their copies are named like "ErrorRAM(Clone)".
        var errors = themes.Select((name, i) => ErrorWindow("Error" + name, windows, audio, clips[i])).ToArray();
        var storm = Make("errorSpawner", canvas).AddComponent<errorSpawner>();
        (storm.errorAudio, storm.canvasMain) = (audio, windows);
        for (var i = 0; i < themes.Length; i++)
        {
            // The storm's fields are named after the theme, such as audioRAM and errorWindowRAM.
            // Set throws NullReferenceException if such a field doesn't exist, because GetField
            // then returns null.
            Set(storm, "audio" + themes[i], clips[i]);
            Set(storm, "errorWindow" + themes[i], errors[i]);
        }
        var spawners = Make("spawners", canvas);
        // The order must match themes: the i-th spawner type gets clips[i] and errors[i], so
        // Spawner goes with Default and Error_IE with IE.
        var oneShots = new[] { typeof(Spawner), typeof(Error_RAM), typeof(Error_Win), typeof(Error_SelfDestruct), typeof(Error_EndHumanity), typeof(Error_Cake), typeof(Error_IE) };
        for (var i = 0; i < oneShots.Length; i++)
        {
            // The non-generic AddComponent accepts the type taken from the array.
            var spawner = spawners.AddComponent(oneShots[i]);
            Set(spawner, "audioSource", audio);
            Set(spawner, "audioClip", clips[i]);
            Set(spawner, "spawnwindow", errors[i]);
            Set(spawner, "spawnhere", windows);
        }
        // The countdown spawner copies errors[2], the W10 window, and the delayed spawner copies
        // index 4, the EndHumanity window.
        spawners.AddComponent<CountdownSpawn>().spawnwindow = errors[2];
        var delayed = spawners.AddComponent<SpawnerDelayed>();
        (delayed.audioSource, delayed.audioClip, delayed.spawnwindow) = (audio, clips[4], errors[4]);

        var taskbar = Make("taskbar", canvas);
        // The start menu starts hidden; the start button's script holds it.
        var startMenu = Make("startmenu", canvas, false);
        Make("StartButton", taskbar).AddComponent<StartMenu>().StMnu = startMenu;
        var clock = Make("Clock", taskbar);
        // The clock's Timer writes into a Text on its own object, which is what the tests read as
        // "Clock".
        clock.AddComponent<Timer>().timerText = clock.AddComponent<Text>();

        // The browser, and the apps it installs, each hidden until then.
        var ie = Make("IE", canvas, false);
        // The search bar is a child of the hidden browser, so it is hidden along with it.
        var searchbar = Label("searchbar", ie);

        var antivirusWindow = Make("AntiVirusWindow", canvas, false);
        var antivirus = Make("AntiVirus", canvas, false).AddComponent<anti_virus>();
        (antivirus.a_antivirus, antivirus.v_text, antivirus.errorSpawner) = (antivirusWindow, Label("status", antivirusWindow), storm);

        var bonzi = Make("BonziBuddy", canvas, false);
        // The drag script moves the whole Bonzi object because currentWindow is that object
        // itself.
        bonzi.AddComponent<draggable>().currentWindow = bonzi;
        var branch = bonzi.AddComponent<branchBonzi>();
        (branch.errorAudio, branch.audioDefault, branch.bonziLaugh, branch.bonziSpam) = (audio, clips[0], Clip("BonziLaugh"), Make("bonziSpam", bonzi));
        // Each bubble name is both the child object's name and the branchBonzi field it fills;
        // every bubble starts hidden.
        foreach (var bubble in new[] { "bonzi", "Hi", "Great", "goaway", "youreugly", "shutup", "idc", "hithim", "exclamation" })
            Set(branch, bubble, Make(bubble, bonzi, false));

        var clippyWindow = Make("ClippyWindow", canvas, false);
        var clippy = Make("Clippy", canvas, false).AddComponent<clippy>();
        (clippy.clippy_go, clippy.clippy_text, clippy.clippy_button_text, clippy.clippy_button_text2) =
            (clippyWindow, Label("clippyText", clippyWindow), Label("button1", clippyWindow), Label("button2", clippyWindow));

        var emojiVirus = Make("EmojiVirus", canvas, false);
        // Both the exe object and the virus object carry an emojivirus script; emojivirusexe is
        // set false only on the exe's copy of the script.
        var emojiExe = Make("EmojiVirusExe", canvas, false).AddComponent<emojivirus>();
        (emojiExe.emoji_virus, emojiExe.emojivirusexe) = (emojiVirus, false);
        var emoji = emojiVirus.AddComponent<emojivirus>();
        (emoji.spawnemoji, emoji.spawnhere, emoji.audioSource, emoji.audioClip) = (Make("emoji", emojiVirus), windows, audio, Clip("Emoji"));
        (emojiExe.spawnemoji, emojiExe.spawnhere, emojiExe.audioSource, emojiExe.audioClip) = (emoji.spawnemoji, windows, audio, emoji.audioClip);

        var jpn = Make("JpnVirus", canvas, false).AddComponent<jpn_virus>();
        (jpn.spawn_jpn_virus, jpn.spawnhere, jpn.audioSource, jpn.audioClip) = (Make("jpn", jpn.gameObject), windows, audio, Clip("Jpn"));

        var ransom = Make("WannaCry", canvas, false);
        var wannacry = ransom.AddComponent<wannacry>();
        (wannacry.countdownText, wannacry.countdownText2, wannacry.paymentText, wannacry.button_text, wannacry.WCexe) =
            (Label("countdown", ransom), Label("countdown2", ransom), Label("payment", ransom), Label("payButton", ransom, "Pay"), ransom);
        var ransomIcon = Make("WannaCryIcon", canvas, false);
        // The icon starts hidden and holds the ransom window it opens.
        ransomIcon.AddComponent<launch_wannacry>().wannacry_go = ransom;

        // The browser itself is active while everything it installs starts hidden; its fields
        // point at the objects it shows.
        var browser = Make("InternetExplorer", canvas).AddComponent<internet_explorer>();
        (browser.ie, browser.antivirus, browser.bonzi_buddy, browser.emoji_virus, browser.clippy, browser.wannacry, browser.jpnvirus) =
            (ie, antivirus.gameObject, bonzi, emojiExe.gameObject, clippy.gameObject, ransomIcon, jpn.gameObject);

        // The MEMZ icon: its cursor images leave short-lived copies.
        var notepad = Make("notepad", canvas, false);
        var cursors = Make("cursors", canvas);
        var memz = Make("MEMZ", canvas).AddComponent<memz>();
        memz.spawnerActive = true;
        // Ten cursor images, cursor1 to cursor10, each carry delayedDestroy, and Set fills img1 to
        // img10 by composed name.
        for (var i = 1; i <= 10; i++)
        {
            var image = Make("cursor" + i, cursors);
            image.AddComponent<delayedDestroy>();
            Set(memz, "img" + i, image.AddComponent<Image>());
        }
        (memz.go, memz.wallpaper, memz.invert, memz.invert2, memz.errorAudio, memz.errorWindowLol, memz.canvas) =
            (cursors, wallpaper, invert, invert2, audio, errors[0], canvas);
        (memz.startmenu, memz.ie, memz.ieSearchbar, memz.taskbar, memz.notepad, memz.memzIcon, memz.dupeScreen) =
            (startMenu, ie, searchbar, taskbar, notepad, memz.gameObject, Make("dupeScreen", wallpaper));
        (memz.audioDefault, memz.audioRAM, memz.audioW10, memz.audioSelfdestruct, memz.audioEndHumanity, memz.audioCake) =
            (clips[0], clips[1], clips[2], clips[3], clips[4], clips[5]);
        (memz.errorSound, memz.errorSound2, memz.errorSound3, memz.errorSound4) = (Clip("Error1"), Clip("Error2"), Clip("Error3"), Clip("Error4"));

        var glitch = Make("glitch", canvas).AddComponent<glitch>();
        (glitch.xp, glitch.canvas, glitch.windows) = (Make("xp", canvas).AddComponent<Image>(), canvas.AddComponent<Canvas>(), windows);

        Make("XPWindow", canvas).AddComponent<WindowXPWindow>();
        Make("RemovingVirus", canvas).AddComponent<RemovingVirusApp>();
    }

    static void Boot()
    {
        var boot = Make("Boot").AddComponent<Win10Boot>();
        (boot.win10, boot.win10error) = (Make("win10", null, false), Make("win10error", null, false));
        boot.win10.AddComponent<win10_boot>();
    }

    static void Shutdown()
    {
        var shutdown = Make("Shutdown");
        // Both shutdown scripts sit on one root object.
        shutdown.AddComponent<Exit>();
        shutdown.AddComponent<ShuttingDown>();
    }

    /// <summary>
    /// Builds a template window whose DestroyError.exit and errorSound.clone point at the window
    /// itself; when it is copied, Object.Instantiate remaps those references to the copy.
    /// </summary>
    static GameObject ErrorWindow(string name, GameObject windows, AudioSource audio, AudioClip clip)
    {
        var window = Make(name, windows);
        window.AddComponent<DestroyError>().exit = window;
        var sound = window.AddComponent<errorSound>();
        (sound.errorAudio, sound.audioError, sound.canvasMain, sound.clone) = (audio, clip, windows, window);
        window.AddComponent<Window_DragScript>().currentWindow = window;
        return window;
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // Setting the parent through Transform.parent keeps the world position; a new object sits
        // at the origin, so its local position stays zero. A null parent makes a root object.
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A clip is only a named object; playing it prints that name.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Sets a public instance field chosen by name, used where the field name is built from a theme
    /// or an index.
    /// </summary>
    static void Set(object component, string field, object value) => component.GetType().GetField(field).SetValue(component, value);
}
