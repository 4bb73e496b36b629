// Plays the engine's part: builds in code what each scene holds, and runs one game through the scripts in src/.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // Each new object gets Awake, then Start, as in Unity.
    public static T Wake<T>(T script) where T : Component
    {
        // Every component on the object gets Awake before any of them gets Start, because each
        // SendMessage runs through all components in the order they were added.
        script.gameObject.SendMessage("Awake");
        script.gameObject.SendMessage("Start");
        return script;
    }

    /// <summary>
    /// Praise objects start inactive, so Play can report the moment a script shows or hides one.
    /// </summary>
    static GameObject Hidden() => new GameObject { activeSelf = false };

    public static puan Player()
    {
        var player = new GameObject();
        player.AddComponent<AudioSource>();
        // Components are messaged in the order they were added, so sound gets each Awake, Start,
        // Update and OnTriggerEnter ahead of puan, and its clip is set before either wakes.
        player.AddComponent<sound>().gunshot = new AudioClip();
        var score = player.AddComponent<puan>();
        (score.Scoretxt, score.leveltxt, score.timetext) = (new Text(), new Text(), new Text());
        (score.good, score.perfect, score.wonderful) = (Hidden(), Hidden(), Hidden());
        // Wake comes only after every text and praise field is set, so Awake and Start can reach
        // them.
        return Wake(score);
    }

    public static colorbg Background(params Color[] colors)
    {
        var paint = new GameObject().AddComponent<colorbg>();
        // The Renderer is added before Wake, so colorbg can find it with GetComponent when it
        // starts.
        paint.gameObject.AddComponent<Renderer>();
        paint.colors = colors;
        return Wake(paint);
    }

    public static reklam Ad() => Wake(new GameObject().AddComponent<reklam>());

    public static playagain Menu() => Wake(new GameObject().AddComponent<playagain>());

    /// <summary>
    /// Hit makes a throwaway object carrying the tag and passes its Collider to OnTriggerEnter on
    /// each of the target's components.
    /// </summary>
    public static void Hit(Component target, string tag) => target.gameObject.SendMessage("OnTriggerEnter", new GameObject { tag = tag }.AddComponent<Collider>());

    public static void Frame(Component target, float deltaTime)
    {
        // Setting deltaTime also advances Time.time, so coroutines waiting out a WaitForSeconds
        // resume during this Update message once their wait has passed.
        Time.deltaTime = deltaTime;
        target.gameObject.SendMessage("Update");
    }
}

public static class Program
{
    /// <summary>
    /// Only the first round plays with hits; later rounds send no triggers, so only the clock acts
    /// on the player.
    /// </summary>
    static int round;

    static string Labels(puan player) => $"score {player.Scoretxt.text}, level {player.leveltxt.text}, time{player.timetext.text}";

    static void Main()
    {
        // Each pass handles whichever scene is loaded: succes restarts through the menu, gameover
        // exits through it, and any other scene plays a game; the loop ends once Application.Quit
        // clears isPlaying.
        for (Application.LoadLevel("Touchpad Camera"); Application.isPlaying; )
        {
            Console.WriteLine($"scene loaded: {Application.loadedLevelName}");
            if (Application.loadedLevelName == "succes") Scenes.Menu().playgame();
            else if (Application.loadedLevelName == "gameover") Scenes.Menu().exit();
            else Play(++round == 1);
        }
        Console.WriteLine("quit");
    }

    static void Play(bool hits)
    {
        var player = Scenes.Player();
        Console.WriteLine($"level read: {player.level}; {Labels(player)}");
        Scenes.Ad();
        var banner = BannerView.last;
        Console.WriteLine($"banner {banner.adUnitId}, {banner.size}, {banner.position}, shown: {banner.shown}");
        Console.WriteLine($"background colour: {Scenes.Background(new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1)).GetComponent<Renderer>().material.color}");
        var praise = new[] { player.good, player.perfect, player.wonderful };
        var audio = player.GetComponent<AudioSource>();
        // Frames of 0.02 s go on until a script loads another level.
        for (int frame = 1; Application.loadedLevelName == "Touchpad Camera"; frame++)
        {
            // The praise states are taken before the frame, so the loop below can report only the
            // ones that changed.
            var before = Array.ConvertAll(praise, p => p.activeSelf);
            // The tag cycles with the frame number: frame 10 sends puanver, frame 13 sends
            // puanver3.
            if (hits) Scenes.Hit(player, frame % 10 == 0 ? "puanver" : "puanver" + frame % 10);
            // At 0.02 s a frame, every 150th frame is one cubuk hit each 3 s of game time.
            if (hits && frame % 150 == 0) Scenes.Hit(player, "cubuk");
            Scenes.Frame(player, 0.02f);
            if (audio.isPlaying) Console.WriteLine("gunshot played");
            // The AudioSource here keeps isPlaying true once played, so it is cleared after each
            // frame and each gunshot is reported once.
            audio.isPlaying = false;
            for (int i = 0; i < 3; i++)
                if (praise[i].activeSelf != before[i]) Console.WriteLine($"{"good perfect wonderful".Split()[i]} {(before[i] ? "hidden" : "shown")}; {Labels(player)}");
        }
        Console.WriteLine(Labels(player));
    }
}
