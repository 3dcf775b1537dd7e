using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void SplashScreensOpenTheirScenesOnTime()
    {
        Script<loading>();
        Script<loading123>();
        Script<loadingscript>();

        // This step sets the clock to 1 before Start runs, so waits count from 1: scene 1 must
        // open after clock 4.5 and by 5, and the video ad after 8.5 and by 9.
        Engine.Step(1);
        Assert.Equal("u5bike_JS", Application.loadedLevelName);
        Engine.Step(3.5f);
        Assert.Equal(0, Application.loadedLevel);
        Engine.Step(0.5f);
        Assert.Equal(1, Application.loadedLevel);
        // Two loads by clock 5, the one by name and scene 1; the third comes at clock 9 with the
        // video ad.
        Assert.Equal(2, Application.loads);
        Engine.Step(3.5f);
        Assert.DoesNotContain("video", AdsManager.Instance.asked);
        Engine.Step(0.5f);
        Assert.Equal(3, Application.loads);
        Assert.Contains("video", AdsManager.Instance.asked);
    }

    [Fact]
    public void MainMenuButtons()
    {
        // The quit and main panels start hidden and the level panel shown, so each check below
        // sees a change a button makes.
        var menu = Script<mainmenu>();
        menu.level_sel = Obj();
        menu.main = Obj("main", false);
        menu.quit_panal = Obj("quit", false);

        menu.play();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(new[] { "interstitial" }, AdsManager.Instance.asked);
        menu.Feedback();
        // The store details page and the developer page are told apart by what the opened address
        // holds.
        Assert.Contains("details?id=", Application.openedURL);
        menu.more();
        Assert.Contains("developer?id=", Application.openedURL);

        // GetKeyDown reports Escape only in the frame after SetKey, so the step must follow it for
        // Update to open the quit panel.
        Input.SetKey(KeyCode.Escape, true);
        Engine.Step(0.1f);
        Assert.True(menu.quit_panal.activeInHierarchy);
        menu.no();
        Assert.False(menu.quit_panal.activeInHierarchy);
        menu.yes();
        Assert.True(Application.quitted);
        menu.back();
        Assert.False(menu.level_sel.activeInHierarchy);
        Assert.True(menu.main.activeInHierarchy);
    }

    [Fact]
    public void MenuStartShowsBannerAndRestoresTime()
    {
        var start = Script<playgame>();
        // With time scale 0 the step adds no game time, yet Start still runs on the new script and
        // must set the scale back to 1.
        Time.timeScale = 0;

        Engine.Step(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { "banner at top" }, AdsManager.Instance.asked);
        // SendMessage reaches OnMouseDown even if it is private, as a click would.
        start.gameObject.SendMessage("OnMouseDown");
        Assert.Equal("bike_selection", Application.loadedLevelName);
        start.OnMouseDown2();
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    static rightarrow Carousel()
    {
        var arrow = Script<rightarrow>();
        arrow.bus1 = Obj("bus1");
        arrow.bus2 = Obj("bus2", false);
        arrow.bus3 = Obj("bus3", false);
        arrow.selectbtn = Obj("select");
        arrow.lock2text = Obj("lock2", false);
        arrow.lock3text = Obj("lock3", false);
        // The step runs Start on a carousel with bus1 shown and the other buses and lock texts
        // hidden.
        Engine.Step(0.1f);
        return arrow;
    }

    [Fact]
    public void BusCarouselShowsLocksUntilLevelsUnlockTheBuses()
    {
        // Nothing saved under bike reads as 0, so bus2 shows behind its lock text and the select
        // button hides.
        var locked = Carousel();
        locked.OnMouseDown();
        Assert.True(locked.bus2.activeInHierarchy);
        Assert.True(locked.lock2text.activeInHierarchy);
        Assert.False(locked.selectbtn.activeInHierarchy);

        // Reset drops the first carousel's objects and every saved value, so only the new carousel
        // runs and bike reads 2.
        Engine.Reset();
        PlayerPrefs.SetInt("bike", 2);
        var open = Carousel();
        open.OnMouseDown();
        Assert.True(open.bus2.activeInHierarchy);
        Assert.False(open.lock2text.activeInHierarchy);
        Assert.True(open.selectbtn.activeInHierarchy);
        open.OnMouseDown();
        Assert.True(open.bus3.activeInHierarchy);
        Assert.False(open.bus2.activeInHierarchy || open.lock3text.activeInHierarchy);
        Assert.True(open.selectbtn.activeInHierarchy);
        // A click at bus3 keeps it shown with bus1 and bus2 hidden: the carousel stops at its end
        // instead of wrapping.
        open.OnMouseDown();
        Assert.True(open.bus3.activeInHierarchy);
        Assert.False(open.bus1.activeInHierarchy || open.bus2.activeInHierarchy);
    }

    [Fact]
    public void BusChoiceStoresTheShownBus()
    {
        var choice = Script<bus_selection_manage>();
        choice.bus1 = Obj("bus1", false);
        choice.bus2 = Obj("bus2");
        choice.bus3 = Obj("bus3", false);

        // Only bus2 is active, and its object name is what gets saved under selectedbus.
        choice.gameObject.SendMessage("OnMouseDown");
        Assert.Equal("bus2", PlayerPrefs.GetString("selectedbus"));
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(new[] { "interstitial" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void LevelChoiceOpensEachLevelBehindALoadingPanel()
    {
        var choice = Script<levels>();
        choice.level_selection = Obj("selection");
        choice.loadingg = Obj("loading", false);
        System.Action[] buttons = { choice.level1, choice.level2, choice.level3, choice.level4, choice.level5 };
        // The bike value each button leaves: level 1 leaves 0, level 2 sets 1, levels 3 to 5 set
        // 2.
        int[] bike = { 0, 1, 2, 2, 2 };

        for (int level = 1; level <= 5; level++)
        {
            // The selection panel is shown again before each press, so each check that the button
            // hides it tests that press.
            choice.level_selection.SetActive(true);
            buttons[level - 1]();
            Assert.False(choice.level_selection.activeInHierarchy);
            Assert.True(choice.loadingg.activeInHierarchy);
            Assert.Equal(level + 3, Application.loadedLevel);
            Assert.Equal(level, levels.levelno);
            Assert.Equal(bike[level - 1], PlayerPrefs.GetInt("bike"));
            // The loading panel stays through 4.5 game seconds after the press and is gone once 5
            // have passed.
            Engine.Step(4.5f);
            Assert.True(choice.loadingg.activeInHierarchy);
            Engine.Step(0.5f);
            Assert.False(choice.loadingg.activeInHierarchy);
        }
        // Pressing level 2 with bike at 2 keeps 2, so the button does not lower it; the six
        // presses leave six ad requests.
        choice.level2();
        Assert.Equal(2, PlayerPrefs.GetInt("bike"));
        Assert.Equal(6, AdsManager.Instance.asked.Count);
    }

    [Fact]
    public void LevelLocksHideUpToTheSavedLevel()
    {
        var none = Script<code>();
        none.images = new[] { Obj(), Obj() };
        // With no levels saved, the value reads 0 and every lock image stays shown.
        Engine.Step(0.1f);
        Assert.True(none.images[0].activeInHierarchy && none.images[1].activeInHierarchy);

        // With levels at 4 the first three images hide, one fewer than the saved value.
        PlayerPrefs.SetInt("levels", 4);
        // The first script has already started, so the next step runs Start only on this one.
        var locks = Script<code>();
        locks.images = new[] { Obj(), Obj(), Obj(), Obj(), Obj() };
        Engine.Step(0.1f);
        Assert.Equal(new[] { false, false, false, true, true }, System.Array.ConvertAll(locks.images, i => i.activeInHierarchy));
    }

    [Fact]
    public void UnlockRaisesTheSavedLevelAndNeverLowersIt()
    {
        var panel = Obj("complete", false);
        panel.AddComponent<unlock>();
        // levelno is static, so it is set directly instead of through a level button.
        levels.levelno = 3;

        // Showing the panel fires OnEnable, which saves levelno + 1 = 4 because that is above the
        // saved 0.
        panel.SetActive(true);
        Assert.Equal(4, PlayerPrefs.GetInt("levels"));
        PlayerPrefs.SetInt("levels", 9);
        // SetActive sends OnEnable only on a change, so the panel is hidden first; the second
        // showing leaves the saved 9 alone.
        panel.SetActive(false);
        panel.SetActive(true);
        Assert.Equal(9, PlayerPrefs.GetInt("levels"));
    }

    [Fact]
    public void LevelEndPanelsAndButtons()
    {
        var bike = Script<comp_fail>();
        bike.level_comp = Obj("complete", false);
        bike.pause_panal = Obj("pause", false);
        // Both scripts share one object, so each OnTriggerEnter sent to it reaches comp_fail and
        // fail alike; the collider's tag picks the outcome.
        var failing = bike.gameObject.AddComponent<fail>();
        failing.level_fail = Obj("failed", false);
        Collider Tagged(string tag)
        {
            var o = Obj(tag);
            o.tag = tag;
            return o.AddComponent<Collider>();
        }

        // A collider tagged road changes nothing: no panel, and time keeps running.
        bike.gameObject.SendMessage("OnTriggerEnter", Tagged("road"));
        Assert.False(bike.level_comp.activeInHierarchy || failing.level_fail.activeInHierarchy);
        Assert.Equal(1, Time.timeScale);
        // The comp tag shows the complete panel and sets time scale and volume to 0, while fail
        // keeps its panel hidden.
        bike.gameObject.SendMessage("OnTriggerEnter", Tagged("comp"));
        Assert.True(bike.level_comp.activeInHierarchy);
        Assert.False(failing.level_fail.activeInHierarchy);
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));

        bike.pause();
        Assert.True(bike.pause_panal.activeInHierarchy);
        bike.resume();
        Assert.False(bike.pause_panal.activeInHierarchy);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        bike.pause();
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        bike.resume();
        bike.gameObject.SendMessage("OnTriggerEnter", Tagged("fail"));
        Assert.True(failing.level_fail.activeInHierarchy);
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));

        // loadedLevel is set by hand as the scene now open, so restart must reload index 5 in one
        // load and set time scale back to 1.
        Application.loadedLevel = 5;
        Time.timeScale = 0;
        bike.restart();
        Assert.Equal((5, 1, 1f), (Application.loadedLevel, Application.loads, Time.timeScale));
        // next opens the index after the open scene, 5 + 1 = 6.
        bike.next();
        Assert.Equal(6, Application.loadedLevel);
        Time.timeScale = 0;
        bike.menuu();
        Assert.Equal((1, 1f), (Application.loadedLevel, Time.timeScale));
    }

    [Fact]
    public void PauseMenuResumesOrOpensTheNamedLevel()
    {
        var pause = Script<resume>();
        pause.pausemenu = Obj("pause");
        pause.levelname = "level4";
        Time.timeScale = 0;
        AudioListener.pause = true;

        // The click undoes both the zero time scale and the audio pause, and hides the pause menu.
        pause.gameObject.SendMessage("OnMouseDown");
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        Assert.False(pause.pausemenu.activeInHierarchy);
        // nextlevel saves levelname under savedlevel, then opens that scene by name.
        pause.nextlevel();
        Assert.Equal("level4", PlayerPrefs.GetString("savedlevel"));
        Assert.Equal("level4", Application.loadedLevelName);
    }

    [Fact]
    public void RestartReloadsTheSceneByName()
    {
        // restartlevel reloads by the name of the open scene; a load count of 1 shows it loads
        // once.
        Application.loadedLevelName = "level2";
        Time.timeScale = 0;
        AudioListener.pause = true;

        Script<restartlevel>().gameObject.SendMessage("OnMouseDown");
        Assert.Equal((1, "level2"), (Application.loads, Application.loadedLevelName));
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
    }

    [Fact]
    public void ExitConfirmation()
    {
        var exit = Script<backtomain>();
        exit.exitGUI = Obj("exit", false);

        exit.back();
        Assert.True(exit.exitGUI.activeInHierarchy);
        // no hides the panel without loading anything; yes then opens the main menu by name.
        exit.no();
        Assert.False(exit.exitGUI.activeInHierarchy);
        Assert.Equal(0, Application.loads);
        exit.yes();
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    [Fact]
    public void BackButtons()
    {
        Script<backButtonNew>().gameObject.SendMessage("OnMouseDown");
        Assert.Equal("mainmenu", Application.loadedLevelName);
        var back = Script<backbtn>();
        // back opens scene 1 with no ad; back2 opens scene 2 and asks for one interstitial.
        back.back();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Empty(AdsManager.Instance.asked);
        back.back2();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(new[] { "interstitial" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void FeedbackOpensTheStorePage()
    {
        // The address opened holds details?id=, the same store page the main menu's Feedback
        // opens.
        Script<feedback>().gameObject.SendMessage("OnMouseDown");
        Assert.Contains("details?id=", Application.openedURL);
    }
}
