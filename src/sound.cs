/*
 * Plays the gunshot clip through this object's AudioSource when it enters a trigger tagged cubuk;
 * Awake caches that source first.
 */
using UnityEngine;

public class sound : MonoBehaviour {
    private AudioSource gunAudio;
    public AudioClip gunshot;

    // Use this for initialization
    void Awake () {
        gunAudio = GetComponent<AudioSource>();
    }

    void Start () {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "cubuk")
        {
            gunAudio.clip = gunshot;
            gunAudio.Play();
        }
    }
}
