/*
 * These xUnit tests drive race-scene components by stepping a shared engine clock and then
 * checking object activity, Text contents and PlayerPrefs values. Each test builds its own objects
 * through the Scene base class, whose constructor resets the engine before every test. The tests
 * cover the start countdown, the intro camera switch, race setup, position ranking, the
 * finish-line ending, the bike control inputs and the car reset.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Scene
{
    /// <summary>A race level laid out as the example lays it out, car1..car10 at x = 1..10.</summary>
    static RaceLevel Race(int levelnum, float playerX = 0)
    {
        // Every test that uses this helper gets ten rivals, plus one player car placed at playerX,
        // so distances can be compared along the x axis only.
        var level = new RaceLevel(levelnum, 11);
        for (int i = 0; i < 10; i++) level.rivals[i].transform.position = new Vector3(i + 1, 0, 0);
        level.race.playercar1.transform.position = new Vector3(playerX, 0, 0);
        return level;
    }

    [Fact]
    public void CountdownDropsTheWallAfterGo()
    {
        var text = Obj("countdown");
        text.AddComponent<Text>();
        var countdown = text.AddComponent<Countdown>();
        countdown.carwall = Obj("carwall");
        countdown.carwall2 = Obj("carwall2");
        var wall2 = countdown.carwall2.AddComponent<Collider>();
        countdown.beep1obj = Obj("beep1");
        countdown.beep2obj = Obj("beep2");
        var beep1 = countdown.beep1obj.AddComponent<AudioSource>();
        var beep2 = countdown.beep2obj.AddComponent<AudioSource>();
        countdown.beep1 = new AudioClip();
        countdown.beep2 = new AudioClip();

        // Select is lazy, so each Engine.Step only runs when ToArray enumerates the sequence
        // below, in array order; the text is read right after each step, at cumulative times 1,
        // 2.5, 4, 5.5, 6 and 6.5 seconds.
        var shown = new[] { 1f, 1.5f, 1.5f, 1.5f, 0.5f, 0.5f }.Select(dt =>
        {
            Engine.Step(dt);
            return text.GetComponent<Text>().text;
        });
        Assert.Equal(new[] { "3", "2", "1", "GO!", "GO!", "" }, shown.ToArray());
        // After the six steps, the low beep has sounded twice and the high beep once.
        Assert.Equal(new[] { countdown.beep1, countdown.beep1 }, beep1.played);
        Assert.Equal(new[] { countdown.beep2 }, beep2.played);
        Assert.False(countdown.carwall.activeInHierarchy);
        Assert.True(wall2.isTrigger);
        // The countdown asks for one top banner and no other ad.
        Assert.Equal(new[] { "banner at top" }, AdsManager.Instance.asked);

        // The countdown keeps watching the finish flag after GO: once finish is 1, the next step
        // raises the car wall again.
        PlayerPrefs.SetInt("finish", 1);
        Engine.Step(0.1f);
        Assert.True(countdown.carwall.activeInHierarchy);
    }

    [Fact]
    public void IntroCameraSwitchesAfterFourSeconds()
    {
        var intro = Obj("intro").AddComponent<cam1TOcam2>();
        intro.cam1 = Obj("cam1");
        intro.cam2 = Obj("cam2");
        intro.cam3 = Obj("cam3", false);
        intro.cam4 = Obj("cam4", false);
        intro.canvas = Obj("canvas");
        intro.canvas2 = Obj("canvas2", false);
        var shown = new[] { intro.cam1, intro.cam2, intro.cam3, intro.cam4, intro.canvas, intro.canvas2 };

        // After the first second only cam1 is on; the other cams and both canvases are still off.
        Engine.Step(1);
        Assert.Equal(new[] { true, false, false, false, false, false }, shown.Select(o => o.activeInHierarchy));
        Engine.Step(3.5f);
        Assert.False(intro.cam2.activeInHierarchy);
        // cam2 is still off at a cumulative 4.5 seconds, and the full switch is first seen after
        // the step that brings the total to 5.
        Engine.Step(0.5f);
        Assert.Equal(new[] { false, true, true, true, true, true }, shown.Select(o => o.activeInHierarchy));
    }

    [Fact]
    public void RaceSetupShowsTheChosenBusAndHidesEliminatedRivals()
    {
        PlayerPrefs.SetString("selectedbus", "bus2");
        PlayerPrefs.SetInt("car2state", 1);
        PlayerPrefs.SetInt("car5state", 1);
        PlayerPrefs.SetInt("finish", 1);
        var level = Race(3);
        var race = level.race;

        // With selectedbus "bus2", only the second storage and player buses stay active, level 3
        // is saved, and the finish flag is cleared for the new race.
        Engine.Step(0.1f);
        var buses = new[] { race.storagecar1, race.storagecar2, race.storagecar3, race.playercar1, race.playercar2, race.playercar3 };
        Assert.Equal(new[] { false, true, false, false, true, false }, buses.Select(o => o.activeInHierarchy));
        Assert.Equal(3, PlayerPrefs.GetInt("savedlevel"));
        // Rivals whose carNstate is 1 (cars 2 and 5 here) are hidden.
        Assert.Equal(new[] { 2, 5 }, Enumerable.Range(1, 10).Where(i => !level.rivals[i - 1].activeInHierarchy));
        Assert.Equal(0, PlayerPrefs.GetInt("finish"));

        // Starting level 1 keeps the higher savedlevel of 3 and clears every car's state.
        Race(1);
        Engine.Step(0.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("savedlevel"));
        Assert.All(Enumerable.Range(1, 10), i => Assert.Equal(0, PlayerPrefs.GetInt("car" + i + "state")));
    }

    [Fact]
    public void PositionsRankRacersByDistanceCovered()
    {
        PlayerPrefs.SetString("selectedbus", "bus1");
        PlayerPrefs.SetInt("car3state", 1);
        // Worked case: the player at 5.5 sits between car5 and car6, and car3 is marked as
        // eliminated.
        Race(2, playerX: 5.5f);

        Engine.Step(0.1f);
        var places = Enumerable.Range(1, 10).Select(i => PlayerPrefs.GetInt("car" + i + "pos"));
        // A larger x ranks higher, so car10 gets 1 and car6 gets 5, the player takes 6, and car5,
        // car4, car2 and car1 get 7 to 10; the eliminated car3 gets 0 and takes no place.
        Assert.Equal(new[] { 10, 9, 0, 8, 7, 5, 4, 3, 2, 1 }, places);
        Assert.Equal(6, PlayerPrefs.GetInt("playercar"));
    }

    [Theory]
    [InlineData(20f, true)]
    [InlineData(0.5f, false)]
    public void ARivalOnTheFinishLineEndsTheRace(float playerX, bool playerWins)
    {
        PlayerPrefs.SetString("selectedbus", "bus1");
        var level = Race(1, playerX);
        var race = level.race;
        Engine.Step(0.1f);
        race.carwall.SetActive(false);

        // Putting one rival's wheel on the finish object makes the race end on the next step,
        // which raises the car wall and sets finish to 1.
        level.wheels[4].ground = level.finish;
        Engine.Step(0.1f);
        Assert.True(race.carwall.activeInHierarchy);
        Assert.Equal(1, PlayerPrefs.GetInt("finish"));
        // The result is only applied on the step after the finish: time stops, and the player wins
        // only if ahead of that rival (20 here) rather than behind it (0.5).
        Engine.Step(0.1f);

        Assert.Equal(0, Time.timeScale);
        Assert.Equal(playerWins, race.levelwinGUI.activeInHierarchy);
        Assert.Equal(!playerWins, race.levelloseGUI.activeInHierarchy);
        Assert.Equal(playerWins, race.car1image.activeInHierarchy);
        Assert.Equal(playerWins ? 1 : 0, PlayerPrefs.GetInt("car1state"));
        Assert.Equal(playerWins ? 1 : 0, PlayerPrefs.GetInt("carelim"));
    }

    [Fact]
    public void BikeControlsReachTheControlHub()
    {
        var hub = Obj("gameScenario").AddComponent<controlHub>();
        var controls = Obj("controls").AddComponent<keyboardControls>();
        controls.resetButton = Obj("reset", false);
        controls.car1 = Obj("car1");
        controls.car2 = Obj("car2");
        controls.car3 = Obj("car3");
        var buttons = Obj("buttons");
        var brakeButton = buttons.AddComponent<brake>();
        var wheelie = buttons.AddComponent<whellie>();
        var reverse = buttons.AddComponent<reversenew>();
        // Holds the given keys down through count frames of 0.02 s each, then releases them, so
        // each assert sees the state after the last held frame.
        void Frames(int count, params KeyCode[] keys)
        {
            foreach (var key in keys) Input.SetKey(key, true);
            for (int i = 0; i < count; i++) Engine.Step(0.02f);
            foreach (var key in keys) Input.SetKey(key, false);
        }

        Input.SetAxis("Vertical", 1);
        Input.SetAxis("Horizontal", -0.5f);
        Frames(1);
        // A full forward axis reaches the hub as about 0.899 after one frame, while a full back
        // axis gives -1 and the wheelie button forces 1.
        Assert.Equal(0.899f, hub.Vertical, 3);
        Assert.Equal(-0.5f, hub.Horizontal);
        Input.SetAxis("Vertical", -1);
        Frames(1);
        Assert.Equal(-1f, hub.Vertical, 5);
        wheelie.OnPointerDown(new PointerEventData());
        Frames(1);
        Assert.Equal(1f, hub.Vertical);
        wheelie.OnPointerUp(new PointerEventData());

        // Mass shift moves 0.1 per frame: three frames of F and Q give 0.3 and -0.3.
        Frames(3, KeyCode.F, KeyCode.Q);
        Assert.Equal(0.3f, hub.VerticalMassShift, 5);
        Assert.Equal(-0.3f, hub.HorizontalMassShift, 5);
        // Fourteen more frames would overshoot to -1.1 and 1.1, but the values stay at -1 and 1;
        // once the keys are released, both return to 0 on the next frame.
        Frames(14, KeyCode.V, KeyCode.E);
        Assert.Equal((-1f, 1f), (hub.VerticalMassShift, hub.HorizontalMassShift));
        Frames(1);
        Assert.Equal((0f, 0f), (hub.VerticalMassShift, hub.HorizontalMassShift));

        // ESPMode flips once per press of Z, not once per frame, so three held frames give true
        // and a second press gives false.
        Frames(3, KeyCode.Z);
        Assert.True(hub.ESPMode);
        Frames(1, KeyCode.Z);
        Assert.False(hub.ESPMode);

        // The rear brake is on only in frames where X or the brake button is held.
        Frames(1, KeyCode.X);
        Assert.True(hub.rearBrakeOn);
        Frames(1);
        Assert.False(hub.rearBrakeOn);
        brakeButton.OnPointerDown(new PointerEventData());
        Frames(1);
        Assert.True(hub.rearBrakeOn);
        brakeButton.OnPointerUp(new PointerEventData());
        Frames(1);
        Assert.False(hub.rearBrakeOn);

        Frames(1, KeyCode.F2);
        Assert.True(hub.fullRestartBike);
        // Pressing the reverse button sets reverse and clears the fullRestartBike flag that F2
        // set.
        reverse.OnPointerDown(new PointerEventData());
        Frames(1);
        Assert.True(hub.reverse && !hub.fullRestartBike);
        reverse.OnPointerUp(new PointerEventData());

        // wheel() sets all three cars to euler angles (1, 0, 1) at once, and the next frame raises
        // restartBike for just that one frame.
        controls.wheel();
        Assert.All(new[] { controls.car1, controls.car2, controls.car3 }, car => Assert.Equal(new Vector3(1, 0, 1), car.transform.eulerAngles));
        Frames(1);
        Assert.True(hub.restartBike);
        Frames(1);
        Assert.False(hub.restartBike);
    }

    [Fact]
    public void ResetStraightensTheCars()
    {
        var reset = Obj("reset").AddComponent<reseter>();
        reset.car1 = Obj("car1");
        reset.car2 = Obj("car2");
        reset.car3 = Obj("car3");
        foreach (var car in new[] { reset.car1, reset.car2, reset.car3 }) car.transform.eulerAngles = new Vector3(30, 90, 45);

        // Ressett sets each car's euler angles back to zero, whatever tilt it had before.
        reset.Ressett();
        Assert.All(new[] { reset.car1, reset.car2, reset.car3 }, car => Assert.Equal(new Vector3(0, 0, 0), car.transform.eulerAngles));
    }
}
