/*
 * Loads the clack clip and gets the AudioSource in Start, storing both statically so PlaySound can
 * be called from anywhere after Start has run.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static AudioClip clacksound;
    static AudioSource audioSrc;

    void Start()
    {
        clacksound = Resources.Load<AudioClip>("clack");
        audioSrc = GetComponent<AudioSource>();
    }
    void Update()
    {

    }

    public static void PlaySound(string clip)
    {
        if (clip == "clack")
        {
            audioSrc.PlayOneShot(clacksound);
        }

    }
}
