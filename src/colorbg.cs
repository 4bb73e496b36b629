using UnityEngine;

public class colorbg : MonoBehaviour
{
    public Color[] colors = new Color[20];  // Array of up to 20 colors to pick from
 
    void Start () // Use this for initialization
    {
 
        // The array needs at least 19 entries; a shorter one makes this index throw.
        GetComponent<Renderer>().material.color = colors[Random.Range(0,19)]; // Random.Range(0,19) returns an int between 0 and 18
        // Get the renderer for this object and change its color to a random element of the color array.
    }
}
