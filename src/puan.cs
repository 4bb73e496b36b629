/*
 * Tracks the score, level and countdown timer for a round and drives the scene changes. Trigger
 * contacts add points, and Update shows the values, refills the timer at score milestones and
 * loads the gameover scene when time runs out, or the success scene at 20000. The level is read
 * from PlayerPrefs at start and written back every frame, so it carries over between scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class puan : MonoBehaviour {
    public int score;
    public Text Scoretxt;
    public GameObject good;
    public GameObject perfect;
    public GameObject wonderful;
    public int level=1;
    public Text leveltxt;
    public float timeLeft = 10;
    public Text timetext;
    /// <summary>
    /// Score from the previous frame, compared with score so each milestone reacts only on the
    /// frame it is first reached, not on every frame it stays there.
    /// </summary>
    private int lastScore;
    // Use this for initialization
    void Start () {
        // GetInt returns 0 when no level has been saved, which the check below raises to 1.
        level=PlayerPrefs.GetInt("level");
        if (level < 1) {
            level = 1;
        }
        Scoretxt.text = score.ToString(); //Show the initial score.
        leveltxt.text = level.ToString();
        timetext.text = " " + Mathf.Round(timeLeft);
    }

    /// <summary>
    /// Each coroutine hides its popup one second after its milestone shows it.
    /// </summary>
    IEnumerator goodjob()
    {
        yield return new WaitForSeconds(1);
        good.SetActive(false);
    }

    IEnumerator perfectim()
    {
        yield return new WaitForSeconds(1);
        perfect.SetActive(false);
    }

    IEnumerator wonderfulum()
    {
        yield return new WaitForSeconds(1);
        wonderful.SetActive(false);
    }
    // Update is called once per frame
    void Update () {
        PlayerPrefs.SetInt("level", level);
        Scoretxt.text = score.ToString(); //Show the score on the UI.
        leveltxt.text = level.ToString();
        // Counts down in seconds; the display rounds, so 3.4 shows as 3.
        timeLeft -= Time.deltaTime;
        timetext.text = " " + Mathf.Round(timeLeft);
        if (timeLeft < 0)
        {
            Application.LoadLevel("gameover");
            score = 0;
        }
       // Each trigger adds 50, so from zero the score lands exactly on 5000, 10000 and 15000, and
       // each of these refills the timer by level and shows a popup.
       if (score==5000 && score != lastScore)
        {
            SetTimeForLevel();
            good.SetActive(true);
            StartCoroutine(goodjob());
        }

        if (score == 10000 && score != lastScore)
        {
            SetTimeForLevel ();
            perfect.SetActive(true);
            StartCoroutine(perfectim());
        }

        if (score == 15000 && score != lastScore)
        {
            SetTimeForLevel();
            wonderful.SetActive(true);
            StartCoroutine(wonderfulum());
        }

        // Reaching 20000 completes the level: the score is cleared and the level advances and is
        // saved before the success scene loads.
        if (score == 20000)
        {
            score = 0;
            level += 1;
            PlayerPrefs.SetInt("level", level);
            Application.LoadLevel("succes");
        }
        lastScore = score;
    }

    void SetTimeForLevel()
    {
        // Later checks overwrite earlier ones, so the highest threshold reached wins: level 12
        // passes the 6 and 10 checks and ends with 8 seconds.
        if (level <= 5) { timeLeft = 10; }
        if (level >= 6) { timeLeft = 9; }
        if (level >= 10) { timeLeft = 8; }
        if (level >= 15) { timeLeft = 7; }
        if (level >= 20) { timeLeft = 6; }
        if (level >= 30) { timeLeft = 5; }
        if (level >= 50) { timeLeft = 4; }
        if (level >= 100) { timeLeft = 3; }
        if (level >= 150) { timeLeft = 3; }
        if (level >= 200) { timeLeft = 3; }
        if (level >= 250) { timeLeft = 2.7F; }
        if (level >= 300) { timeLeft = 2.5F; }
        if (level >= 500) { timeLeft = 2F; }
        if (level >= 1000) { timeLeft = 1.5F; }
    }

    /// <summary>
    /// Every listed tag gives the same 50 points; other tags give nothing.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "puanver")
        {
            score = score + 50; //Increase score by 50.
        }

        if (col.gameObject.tag == "puanver1")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver2")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver3")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver4")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver5")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver6")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver7")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver8")
        {
            score = score + 50; //Increase score by 50.
        }
        if (col.gameObject.tag == "puanver9")
        {
            score = score + 50; //Increase score by 50.
        }
    }
}
