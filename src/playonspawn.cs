/*
 * PlayStart plays the audio clip once through the main camera's AudioSource, on top of anything
 * already playing.
 */
using UnityEngine;

public class playonspawn : MonoBehaviour
{
    public AudioClip audio;

    public void PlayStart()
    {
        Camera.main.GetComponent<AudioSource>().PlayOneShot(audio);
    }
}
