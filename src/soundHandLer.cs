/*
 * Offers one shared AudioSource and the inspector's clips through static methods. Start copies the
 * clips into a static list and stores this object's AudioSource, so playClip and stopSound depend
 * on an instance having run Start, and a later instance's Start replaces both. playClip plays only
 * while music is on; stopSound stops regardless.
 */
using UnityEngine;
using System.Collections.Generic;

public class soundHandLer : MonoBehaviour
{


    public AudioClip[] sound;

    private static List<AudioClip> _sound;
    private static AudioSource source;

    void Start ()
    {
        _sound = new List<AudioClip>();
        source = GetComponent<AudioSource>();

       
        foreach (var clip in sound)
        {
            _sound.Add(clip);
        }
    }







    void Update()
    {



    }

    /// <summary>
    /// Plays clip index of the inspector's list, only while AppController.isMusic is on. isLoop sets
    /// looping.
    /// </summary>
    public static void playClip(int index, bool isLoop = true)
    {
        if (AppController.isMusic) {
            if (isLoop)
            {
                source.loop = true;
            }
            else {
                source.loop = false;
            }
            // index must lie within the copied list.
            source.clip = _sound[index];
            source.Play();
        }
        
       
    }

    public static void stopSound()
    {
        source.Stop();
    }
}
