/*
 * Runs a per-level countdown for a track game and reacts to the trigger colliders this object
 * enters. Start picks the time limit from menuscript.levelnum1 and resets the static flags. Update
 * counts down and raises gameisover at zero. OnTriggerEnter reads each collider's tag to set win
 * or lose, adjust trackcount, show or hide the two switch buttons, or pause for a tutorial. The
 * static fields and sw expose this state beyond the instance.
 */
using UnityEngine;
using UnityEngine.UI;
using ZenFulcrum.Track;
public class switchhandler : MonoBehaviour
{
    float timer;
    public Text timetext;
    public static bool gameisover;
    public static bool gameiswin;
    public static int trackcount;
    public static bool moveoppo;
    /// <summary>
    /// One-shot guard so the tutorial pause fires only on the first "applybrake" trigger after
    /// Start.
    /// </summary>
    bool brake;
    public GameObject barrier3ani;
    public GameObject switchbtn;
    public GameObject switchbtn2;
    /// <summary>
    /// Assigned in Start, so it refers to whichever instance started last.
    /// </summary>
    public static switchhandler sw;
    public bool istimestop;
    // Start is called before the first frame update
    void Start()
    {
        sw = this;
        brake = true;

        // Maps level numbers to seconds; for example, level 4 gives 150. A level outside 1–15
        // leaves timer at its default 0, so Update sets gameisover on the first frame.
        if (menuscript.levelnum1 == 1)
        {
            timer = 75;
        }

        else if (menuscript.levelnum1 == 2)
        {
            timer = 85;
        }
        else if (menuscript.levelnum1 == 3)
        {
            timer = 105;
        }
        else if (menuscript.levelnum1 == 4)
        {
            timer = 150;
        }
        else if (menuscript.levelnum1 == 5)
        {
            timer = 225;
        }

        else if (menuscript.levelnum1 == 6)
        {
            timer = 60;
        }
        else if (menuscript.levelnum1 == 7)
        {
            timer = 80;
        }
        else if (menuscript.levelnum1 == 8)
        {
            timer = 75;
        }
        else if (menuscript.levelnum1 == 9)
        {
            timer = 150;
        }



        // Starts a separate if chain, but levels 1–9 match none of its cases, so at most one
        // assignment runs.
        if (menuscript.levelnum1 == 10)
        {
            timer = 200;
        }

        else if (menuscript.levelnum1 == 11)
        {
            timer = 75;
        }
        else if (menuscript.levelnum1 == 12)
        {
            timer = 75;
        }
        else if (menuscript.levelnum1 == 13)
        {
            timer = 75;
        }
        else if (menuscript.levelnum1 == 14)
        {
            timer = 150;
        }
        else if (menuscript.levelnum1 == 15)
        {
            timer = 250;
        }
        timetext.text = timer.ToString("F0");
        switchbtn.SetActive(false);
        switchbtn2.SetActive(false);
        // Static fields outlive scene reloads, so the flags are cleared here; trackcount is not.
        moveoppo = false;
        gameisover = false;
        gameiswin = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the two flags exclusive, with gameisover winning if both are set.
        if (gameisover==true)
        {
            gameiswin = false;
        }
        else if(gameiswin==true)
        {
            gameisover = false;
        }
        // Once a goal trigger sets istimestop, the countdown stops.
        if (istimestop==false)
        {
            // Time.deltaTime is scaled, so while timeScale is 0 during the tutorial pause the
            // countdown freezes.
            timer -= Time.deltaTime;
            if (timer <=0)
            {
                gameisover = true;
                // Clamps the value so the display stops at 0; "F0" rounds, so 74.6 shows as "75".
                timer = 0f;
            }
        }
        timetext.text = timer.ToString("F0");
        

    }


    private void OnTriggerEnter(Collider col)
    {
        // The tag checks are independent ifs, but a collider has one tag, so at most one tag
        // branch matches.
        if (col.gameObject.tag == "asd")
        {
            trackcount = trackcount + 1;
            Destroy(col.gameObject);
            print("i m ");
        }
        if (col.gameObject.tag == "gameoverr")
        {
            gameisover = true;
            // Bomb1 is activated before cloning so the copy placed at the collider's pose starts
            // active.
            TouchSwitch.tc.Bomb1.SetActive(true);
            Instantiate(TouchSwitch.tc.Bomb1, col.transform.position, col.transform.rotation);
            TouchSwitch.tc.slide.value = 0f;
            TouchSwitch.tc.slide2.value = 0f;
            TouchSwitch.tc.slide3.value = 0;
            print("gameover");
        }
        if (col.gameObject.tag == "gamewin")
        {
            gameiswin = true;
            istimestop = true;
            TouchSwitch.tc.slide.value = 0f;
            TouchSwitch.tc.slide2.value = 0f;
            TouchSwitch.tc.slide3.value = 0;
            print("gamewin");

        }
        if(col.gameObject.tag=="movetrain")
        {
            moveoppo = true;
            print("moveing");
        }
        if (col.gameObject.tag == "removebarrier1")
        {
            // The removebarrier tags set trackcount to fixed values 0 to 4 and show both switch
            // buttons. A "switchoff" trigger hides the buttons again.
            trackcount = 0;
            switchbtn.SetActive(true);
            switchbtn2.SetActive(true);
            print("animationnnn");
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so the tutorial runs until "unlocker1"
        // is stored as 1 or more.
        if (PlayerPrefs.GetInt("unlocker1")<1)
        {
            if (col.gameObject.tag == "applybrake" && brake == true)
            {
                brake = false;
                TouchSwitch.tc.tutorial.SetActive(true);
                TouchSwitch.tc.tutorial_f1.SetActive(true);
                TouchSwitch.tc.tutorial_f2.SetActive(false);
                // Freezes all scaled time, including the countdown, until timeScale is set again.
                Time.timeScale = 0;
                print("applybrake");
            }
        }
        


        if(col.gameObject.tag == "removebarrier2")
        {
            switchbtn.SetActive(true);
            switchbtn2.SetActive(true);
            trackcount = 1;

        }
        if (col.gameObject.tag == "removebarrier3")
        {
            switchbtn.SetActive(true);
            switchbtn2.SetActive(true);
            trackcount = 2;

        }
        if (col.gameObject.tag == "removebarrier4")
        {
            switchbtn.SetActive(true);
            switchbtn2.SetActive(true);
            trackcount = 3;
            print("ho ja ab");

        }
        if (col.gameObject.tag == "removebarrier5")
        {
            switchbtn.SetActive(true);
            switchbtn2.SetActive(true);
            trackcount = 4;
            print("ho ja ab");
        }
        if (col.gameObject.tag == "switchoff")
        {
            switchbtn.SetActive(false);
            switchbtn2.SetActive(false);
        }




    }
}
