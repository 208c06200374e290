/*
 * Update mutes the AudioSource based on the music buttons. MusicMuteOn and MusicMuteOff fade the
 * volume out or in when called on every frame.
 */
using UnityEngine;

public class mutemusic : MonoBehaviour
{
    public GameObject EnabledButton; // Need this to know when to mute EVERYTHING

    public MusicButtonScript One;
    public MusicButtonScript Two;

    public float fadeSpeed = 5.0f;
    private float time;
    private bool fadingOut; // the timer restarts when the fade changes direction

    private void Update()
    {
        // With One active, music is muted only when both buttons report music disabled; otherwise
        // Two decides alone. An active EnabledButton always mutes.
        if (One.gameObject.active) // If we're using the first one
        {
            GetComponent<AudioSource>().mute = (One.m.MusicEnabled == false && Two.m.MusicEnabled == false) ||
                                               EnabledButton.activeSelf;
        }
        else
        {
            GetComponent<AudioSource>().mute = (Two.m.MusicEnabled == false) || EnabledButton.activeSelf;
        }
    }

    public void MusicMuteOn()
    {
        // The fade starts over only when its direction changes; repeated calls in the same
        // direction carry on from where they were.
        if (!fadingOut)
        {
            time = 0;
            fadingOut = true;
        }
        // Lerp clamps time to the range 0 to 1. With a fadeSpeed of 5, the volume reaches 0 after
        // 5 seconds of calls on every frame.
        GetComponent<AudioSource>().volume = Mathf.Lerp(1.0f, 0.0f, time);
        time += Time.deltaTime/fadeSpeed;
    }

    public void MusicMuteOff()
    {
        if (fadingOut)
        {
            time = 0;
            fadingOut = false;
        }
        GetComponent<AudioSource>().volume = Mathf.Lerp(0.0f, 1.0f, time);
        time += Time.deltaTime/fadeSpeed;
    }
}
