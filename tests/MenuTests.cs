/*
 * xUnit checks of the menu and settings scripts. Clicks and popup choices are simulated with
 * SendMessage, and settings go through PlayerPrefs. Several tests build a later scene after
 * Host.Clear to check that a stored pref is read there. Prefs survive Clear unless a test calls
 * DeleteAll.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    /// <summary>
    /// Imitates a popup pick: sets value, then sends ChangeCombobox to every script on the popup.
    /// </summary>
    static void Choose(UIPopupList popup, string item)
    {
        popup.value = item;
        popup.gameObject.SendMessage("ChangeCombobox");
    }

    static UIPopupList Popup(string name)
    {
        var popup = Add<UIPopupList>(name);
        popup.items.AddRange(new[] { "On", "Off" });
        return popup;
    }

    static SoundOnOFF Music()
    {
        var sound = Add<SoundOnOFF>("music");
        sound.KEY = "MUSIC";
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.audioSource.Play();
        return sound;
    }

    [Fact]
    public void ExitDialogQuitsOnEscapeAndClosesBackToTheMenu()
    {
        var menu = Add<mainmenu>("menu");
        menu.menuPanel = Hidden("menu panel");
        var exit = Add<ExitControl>("exit");
        exit.panel = Hidden("exit panel");
        // Escape while the exit panel is hidden must not quit.
        Input.keysUp.Add(KeyCode.Escape);
        Run(0.05f);
        // The stub's Application.Quit only logs its name, so the log is where a quit shows.
        Assert.DoesNotContain("Application.Quit", log.ToString());
        exit.OpenPanel();
        Assert.True(exit.panel.activeSelf);
        // Host.Step clears the released keys at the end of each frame, so Escape must be pressed
        // again.
        Input.keysUp.Add(KeyCode.Escape);
        Run(0.05f);
        Assert.Contains("Application.Quit", log.ToString());
        exit.clickNO();
        Assert.False(exit.panel.activeSelf);
        // The menu panel began hidden, so its being active means closing the dialog showed it.
        Assert.True(menu.menuPanel.activeSelf);
    }

    [Fact]
    public void GuiButtonRunsItsDelegatesInOrder()
    {
        string order = "";
        var button = Add<GUIButton>("button");
        button.onClick.Add(new EventDelegate(() => order += "a"));
        button.onClick.Add(new EventDelegate(() => order += "b"));
        button.gameObject.SendMessage("OnClick");
        // "ab" shows that both delegates ran, the first added running first.
        Assert.Equal("ab", order);
    }

    [Fact]
    public void MessageButtonSendsItsFunctionToItsTarget()
    {
        var exit = Add<ExitControl>("exit");
        exit.panel = Hidden("exit panel");
        // OnClick must call the named function on the target object, here opening the exit panel.
        var button = Add<bybutton>("button");
        button.target = exit.gameObject;
        button.function = "OpenPanel";
        button.gameObject.SendMessage("OnClick");
        Assert.True(exit.panel.activeSelf);
    }

    [Fact]
    public void MusicChoiceIsStoredAndTurnsTheMusicOffAndOn()
    {
        PlayerPrefs.SetInt("MUSIC", 1);
        var sound = Music();
        var popup = Popup("music popup");
        var music = popup.gameObject.AddComponent<setMusic>();
        music.targetName = "music";
        music.functionON = "ON";
        music.functionOFF = "OFF";
        Run(0.05f);
        // MUSIC was stored as 1, so the popup starts on Off and the music stops. Choosing On then
        // stores 0.
        Assert.Equal("Off", popup.value);
        Assert.False(sound.audioSource.isPlaying);
        Choose(popup, "On");
        Assert.Equal(0, PlayerPrefs.GetInt("MUSIC", 1));
        Assert.True(sound.audioSource.isPlaying);
        Choose(popup, "Off");
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC", 0));
        Assert.False(sound.audioSource.isPlaying);

        // With no MUSIC pref and no target name, the music stopped below is playing after the
        // first frame. Choosing Off still stores 1 but leaves it playing.
        Host.Clear();
        PlayerPrefs.DeleteAll();
        sound = Music();
        sound.audioSource.Stop();
        popup = Popup("untargeted popup");
        popup.gameObject.AddComponent<setMusic>();
        Run(0.05f);
        Assert.True(sound.audioSource.isPlaying);
        Choose(popup, "Off");
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC", 0));
        Assert.True(sound.audioSource.isPlaying);
    }

    [Fact]
    public void SoundEffectsChoiceReachesTheNextLevel()
    {
        var sound = Music();
        var popup = Popup("sfx popup");
        var effects = popup.gameObject.AddComponent<sfx>();
        effects.targetName = "music";
        effects.functionOFF = "OFF";
        Run(0.05f);
        Choose(popup, "Off");
        // Off stores SFX 1 and turns off the object named music.
        Assert.Equal(1, PlayerPrefs.GetInt("SFX", 0));
        Assert.False(sound.audioSource.isPlaying);

        foreach (bool on in new[] { false, true })
        {
            Host.Clear();
            // SFX 0 means on and 1 means off. The level manager's Awake and the car must both read
            // it.
            PlayerPrefs.SetInt("SFX", on ? 0 : 1);
            var level = Add<levelControl>("LevelManager");
            var player = Add<CarPlay>("car");
            Run(0.4f);
            Assert.Equal(on, level.sfxEn);
            Assert.Equal(on, player.getSFX());
        }
    }

    [Fact]
    public void ShadowsFollowTheirSetting()
    {
        var sun = Add<Light>("sun");
        sun.gameObject.AddComponent<setRTS>();
        // With no RTS pref the shadows are hard. RTS 1 turns them off.
        Run(0.05f);
        Assert.Equal(LightShadows.Hard, sun.shadows);
        PlayerPrefs.SetInt("RTS", 1);
        sun = Add<Light>("sun");
        sun.gameObject.AddComponent<setRTS>();
        Run(0.05f);
        Assert.Equal(LightShadows.None, sun.shadows);
    }

    [Fact]
    public void HudAnchorsToTheChosenSide()
    {
        foreach ((int side, UIAnchor.Side anchorSide, float offset) in new[] { (0, UIAnchor.Side.TopLeft, 0.035f), (1, UIAnchor.Side.TopRight, -0.035f) })
        {
            PlayerPrefs.SetInt("ANCHOR", side);
            var anchor = Add<UIAnchor>("hud");
            // The anchor starts disabled, so its being enabled afterwards shows that smartAnchor
            // set it up and switched it on.
            anchor.enabled = false;
            anchor.gameObject.AddComponent<smartAnchor>();
            Run(0.05f);
            Assert.Equal(anchorSide, anchor.side);
            Assert.Equal(offset, anchor.relativeOffset.x);
            Assert.True(anchor.enabled);
        }
    }

    [Fact]
    public void SkipButtonCountsAndGreysOutAtZero()
    {
        skipbutton Skip()
        {
            var button = Add<UISprite>("skip");
            button.gameObject.AddComponent<BoxCollider>();
            var skip = button.gameObject.AddComponent<skipbutton>();
            skip.skipcount = Add<UILabel>("count");
            Run(0.05f);
            return skip;
        }
        // With ESCAPE unset the label reads (30/30). With ESCAPE 0 it reads (30/0), and the button
        // is disabled, half transparent and grey.
        Assert.Equal("(30/30)", Skip().skipcount.text);
        PlayerPrefs.SetInt("ESCAPE", 0);
        var spent = Skip();
        Assert.Equal("(30/0)", spent.skipcount.text);
        Assert.False(spent.GetComponent<BoxCollider>().enabled);
        Assert.Equal(0.5f, spent.GetComponent<UISprite>().alpha);
        Assert.Equal(Color.gray, spent.GetComponent<UISprite>().color);
    }

    [Fact]
    public void SettingButtonOpensTheLevelSettings()
    {
        var level = Add<levelControl>("LevelManager");
        level.settingPanel = Hidden("setting panel");
        var button = Add<UISprite>("setting");
        button.gameObject.AddComponent<settingbutton>();
        Run(0.05f);
        button.gameObject.SendMessage("OnClick");
        Assert.Equal(0.5f, button.alpha);
        // The click dims the button at once, but the panel opens only on a later frame, when the
        // alpha is back to 1.
        Assert.False(level.settingPanel.activeSelf);
        Run(0.3f);
        Assert.Equal(1f, button.alpha);
        Assert.True(level.settingPanel.activeSelf);
    }
}
