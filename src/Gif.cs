/*
 * Animates a UI image by cycling through a sprite list at a fixed frame rate.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Gif : MonoBehaviour
{

    public Image OBJRend;

    public List<Sprite> frames = new List<Sprite>();
    public float framesPerSecond = 10;

    public int index;


    void Start()
    {
      
    }

    void Update()
    {
        // At 10 fps and 2.35 s, i is 23, and eight frames give index 7.
        int i = (int)(Time.time * framesPerSecond);
        index = i % frames.Count;
        OBJRend.sprite = frames[index];
    }
}
