// One race level's scene as the example lays it out: the objects it holds, with the game's scripts
// wired to them as the scene wires them. All racers stand on the start line at x = 0.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every object and wires every field here; no script runs until the first Engine.Step calls
/// Start on the active ones.
/// </summary>
public class RaceLevel
{
    public readonly finishline race;
    public readonly GameObject[] rivals;
    public readonly WheelCollider[] wheels; // the wheel of each rival that finishline asks, car1's first
    public readonly GameObject[] players;
    public readonly Collider road;
    public readonly Collider finish;
    public readonly Text countdown;
    public readonly controlHub hub;

    public RaceLevel(int levelnum, int lastposnum)
    {
        race = new GameObject("finishline").AddComponent<finishline>();
        race.levelnum = levelnum;
        race.lastposnum = lastposnum;
        // Every public GameObject field of finishline gets a fresh object named after the field,
        // and every WheelCollider field gets one on its own object, so finishline never meets a
        // null reference.
        foreach (var field in typeof(finishline).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(race, new GameObject(field.Name));
            if (field.FieldType == typeof(WheelCollider))
                field.SetValue(race, new GameObject(field.Name).AddComponent<WheelCollider>());
            // Fields ending in GUI or image start hidden, so the win and lose panels appear only
            // when a script shows them; such names must belong to GameObject fields, or this cast
            // throws.
            if (field.Name.EndsWith("GUI") || field.Name.EndsWith("image"))
                ((GameObject)field.GetValue(race)).SetActive(false);
        }
        // road is shared by all wheels; finish sits on the finish line object, and the example
        // switches a rival's wheel to it once x reaches 400.
        road = new GameObject("road").AddComponent<Collider>();
        finish = race.finishlinee.AddComponent<Collider>();
        rivals = Enumerable.Range(1, 10).Select(i => (GameObject)typeof(finishline).GetField("car" + i).GetValue(race)).ToArray();
        // mywc2 belongs to car1 and so on up to mywc111 for car10, so wheels[i] pairs with
        // rivals[i].
        wheels = new[] { "mywc2", "mywc3", "mywc4", "mywc5", "mywc6", "mywc7", "mywc8", "mywc9", "mywc10", "mywc111" }
            .Select(name => (WheelCollider)typeof(finishline).GetField(name).GetValue(race)).ToArray();
        // Each wheel starts on the road, so a ground check before the finish reports road and not
        // finish.
        foreach (var wheel in wheels) wheel.ground = road;
        players = new[] { race.playercar1, race.playercar2, race.playercar3 };

        // Countdown shares its object with the Text that the example prints each time it changes.
        var countdownObject = new GameObject("countdown");
        countdown = countdownObject.AddComponent<Text>();
        var lights = countdownObject.AddComponent<Countdown>();
        // This is the very wall object the example checks before it moves any racer.
        lights.carwall = race.carwall;
        lights.carwall2 = new GameObject("carwall2");
        lights.carwall2.AddComponent<Collider>();
        lights.beep1obj = new GameObject("beep1");
        lights.beep1obj.AddComponent<AudioSource>();
        lights.beep2obj = new GameObject("beep2");
        lights.beep2obj.AddComponent<AudioSource>();
        lights.beep1 = new AudioClip();
        lights.beep2 = new AudioClip();

        var intro = new GameObject("cameras").AddComponent<cam1TOcam2>();
        intro.cam1 = new GameObject("cam1");
        intro.cam2 = new GameObject("cam2");
        intro.cam3 = new GameObject("cam3");
        intro.cam4 = new GameObject("cam4");
        intro.canvas = new GameObject("canvas");
        intro.canvas2 = new GameObject("canvas2");

        hub = new GameObject("gameScenario").AddComponent<controlHub>();
        var controls = new GameObject("controls").AddComponent<keyboardControls>();
        controls.resetButton = new GameObject("resetButton");
        controls.resetButton.SetActive(false);
        controls.car1 = race.playercar1;
        controls.car2 = race.playercar2;
        controls.car3 = race.playercar3;

        // The start line object stays at the origin, so a racer's distance from it is its x.
        var startline = new GameObject("startline").AddComponent<positions>();
        startline.cars = rivals;
        startline.playercar1 = race.playercar1;
        startline.playercar2 = race.playercar2;
        startline.playercar3 = race.playercar3;
    }
}
