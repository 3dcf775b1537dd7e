// Plays the engine's part for one race level (level 1, all ten rivals): lays out the level's scene
// (RaceLevel) and runs frames until a result panel shows. Its stand-in for physics: once the wall
// is down, each active rival drives toward the finish line at its own speed, and the player's bike
// at a top speed times controlHub.Vertical.
// Arguments: the chosen bus (bus1, bus2 or bus3) and the throttle (0 to 1).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

string bus = args.Length > 0 ? args[0] : "bus1";
float throttle = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 1;
const float finishX = 400, topSpeed = 50, frame = 0.02f;

// The bus choice screen stores the chosen bus; the throttle comes in as the vertical axis.
PlayerPrefs.SetString("selectedbus", bus);
Input.SetAxis("Vertical", throttle);

var level = new RaceLevel(1, 11);
var race = level.race;
string shown = null;
Engine.Step(frame);
Console.WriteLine("player car shown: " + level.players.First(p => p.activeInHierarchy).name);
for (int i = 0; i < 60 / frame && !race.levelwinGUI.activeInHierarchy && !race.levelloseGUI.activeInHierarchy; i++)
{
    if (level.countdown.text != shown) Console.WriteLine($"countdown: \"{shown = level.countdown.text}\"");
    if (!race.carwall.activeInHierarchy)
    {
        float dt = frame * Time.timeScale;
        for (int car = 0; car < 10; car++)
        {
            if (!level.rivals[car].activeInHierarchy) continue;
            float x = Math.Min(finishX, level.rivals[car].transform.position.x + (30 + 2 * car) * dt);
            level.rivals[car].transform.position = new Vector3(x, 0, 0);
            level.wheels[car].ground = x >= finishX ? level.finish : level.road;
        }
        foreach (var player in level.players.Where(p => p.activeInHierarchy))
            player.transform.position = new Vector3(player.transform.position.x + topSpeed * level.hub.Vertical * dt, 0, 0);
    }
    Engine.Step(frame);
}

for (int car = 1; car <= 10; car++) Console.WriteLine($"car{car}: place {PlayerPrefs.GetInt("car" + car + "pos")}");
Console.WriteLine("player: place " + PlayerPrefs.GetInt("playercar"));
if (race.levelwinGUI.activeInHierarchy) Console.WriteLine($"win panel shown; car{PlayerPrefs.GetInt("carelim")} is eliminated");
if (race.levelloseGUI.activeInHierarchy) Console.WriteLine("lose panel shown");
