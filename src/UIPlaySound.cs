/*
 * Plays soundToPlay once, time seconds after Awake, if allowSound is set.
 */
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    private AudioSource audio;
    public AudioClip soundToPlay;
    public float volume = 1.0f;
    public float pitch = 1.0f;
    public float time = 1.0f;
    public bool allowSound = true;

    void Start()
    {
        audio = GetComponent<AudioSource>();
    }

    void Awake()
    {
        if (allowSound)
            Invoke("PlaySound", time);
    }

    public void PlaySound()
    {
        // Volume and pitch are written to the AudioSource itself, so they remain for its later
        // sounds.
        audio.volume = volume;
        audio.pitch = pitch;
        audio.PlayOneShot(soundToPlay);
    }
}
