using UnityEngine;

public class playagain : MonoBehaviour {
    public int level=1;

    // Use this for initialization
    void Start () {
        // A missing key reads as 0, so the clamp below makes a first run start at level 1.
        level = PlayerPrefs.GetInt("level");
        if (level < 1) { level = 1; }
    }

    public void playgame()
    {
        Application.LoadLevel("Touchpad Camera"); //The name of the Scene or level you would like to load.
    }
    public void exit()
    {
        Application.Quit(); //Quit the app.
    }
    // Update is called once per frame
    void Update () {
        PlayerPrefs.SetInt("level",level);
    }
}
