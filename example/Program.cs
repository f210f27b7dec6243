/*
 * Runs one level from the command line and prints a status line after setup and after each step.
 * The first argument is the level number. Each later argument either simulates that many seconds
 * of frames or, if it is not a number, becomes the tag of an object that touches the train. level
 * builds a train object holding a switchhandler and a UI object holding a TouchSwitch, gives both
 * placeholder widgets, and sends Start to the UI first. line() reads state from those objects and
 * from switchhandler's statics.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// With no arguments, print usage and stop before any level is built.
if (args.Length == 0)
{
    Console.WriteLine("usage: dotnet run --project example -- LEVEL [STEP...]");
    return;
}
level game = new level(int.Parse(args[0]));
Console.WriteLine(game.line());
for (int i = 1; i < args.Length; i++)
{
    // The argument's position becomes the z of a triggered object, so a bomb cloned there shows
    // that index in line().
    game.step(args[i], i);
    Console.WriteLine(game.line());
}

public class level
{
    public GameObject train = new GameObject();
    public switchhandler sw;
    public TouchSwitch tc;

    public level(int levelnum)
    {
        // This is set before either Start message below, so any Start that reads the level number
        // sees this one.
        menuscript.levelnum1 = levelnum;
        // made is static and outlives a level, so it is cleared here; otherwise line() would
        // report a bomb clone from an earlier level.
        GameObject.made.Clear();
        sw = train.AddComponent<switchhandler>();
        sw.timetext = new Text();
        sw.switchbtn = new GameObject();
        sw.switchbtn2 = new GameObject();
        GameObject ui = new GameObject();
        tc = ui.AddComponent<TouchSwitch>();
        tc.Bomb1 = new GameObject { name = "Bomb1" };
        tc.Bomb1.SetActive(false);
        tc.slide = new Slider { value = 1 };
        tc.slide2 = new Slider { value = 1 };
        tc.slide3 = new Slider { value = 1 };
        tc.tutorial = new GameObject();
        tc.tutorial.SetActive(false);
        tc.tutorial_f1 = new GameObject();
        tc.tutorial_f2 = new GameObject();
        // The UI object gets Start first, so TouchSwitch.tc is already set when the train's
        // components start.
        ui.SendMessage("Start");
        train.SendMessage("Start");
    }

    public GameObject step(string s, int index)
    {
        if (float.TryParse(s, out float seconds))
        {
            // The frame count is seconds times 64; "1.5" runs 96 frames, and "0.01" runs one frame
            // because 0 < 0.64.
            for (int f = 0; f < seconds * 64; f++)
            {
                // Each frame lasts timeScale/64, read anew each frame, so while timeScale is 0
                // frames run without time passing.
                Time.deltaTime = Time.timeScale / 64;
                train.SendMessage("Update");
            }
            return null;
        }
        // Any string that does not parse as a float, such as "gamewin", becomes a tag.
        GameObject g = new GameObject { tag = s };
        g.transform.position = new Vector3 { z = index };
        // The collider's gameObject is g, so the receiver can read the tag and position of the
        // object it hit.
        train.SendMessage("OnTriggerEnter", g.AddComponent<Collider>());
        return g;
    }

    public string line()
    {
        string bomb = "";
        if (GameObject.made.Count > 0)
        {
            // Only the most recent clone is reported.
            Vector3 p = GameObject.made[^1].transform.position;
            bomb = $" bomb at {p.x} {p.y} {p.z}";
        }
        return $"time {sw.timetext.text} trackcount {switchhandler.trackcount} switches {sw.switchbtn.activeSelf} over {switchhandler.gameisover}"
            + $" win {switchhandler.gameiswin} moveoppo {switchhandler.moveoppo} paused {Time.timeScale == 0} tutorial {tc.tutorial.activeSelf}"
            + $" sliders {tc.slide.value} {tc.slide2.value} {tc.slide3.value}{bomb}";
    }
}
