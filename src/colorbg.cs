using UnityEngine;

public class colorbg : MonoBehaviour
{
    public Color[] colors = new Color[20];  // Array of up to 20 colors to pick from
 
    void Start () // Use this for initialization
    {
 
        GetComponent<Renderer>().material.color = colors[Random.Range(0,colors.Length)]; // Random.Range(0,colors.Length) returns an int between 0 and colors.Length - 1
        // Get the renderer for this object and change its color to a random element of the color array.
    }
}
