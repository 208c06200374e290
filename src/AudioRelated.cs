/*
 * Plays sound effects through a fixed set of channels. Callers append clips to audioQueue, and
 * each frame Update drops repeated clips and hands the front clip to the first channel whose
 * AudioSource has no clip. Music and one-shot sounds bypass the queue through their own sources,
 * and CheckIfPlaying reports whether any channel holds a given clip.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
public class AudioRelated : MonoBehaviour {
    public Transform AudioSeperate;
    public List<AudioClip> audioQueue;
    public List<Transform> audioChannels;
    public Transform musicChannel;
    public void PlayAudioSeperate(AudioClip audio)
    {
        AudioSeperate.GetComponent<AudioSource>().PlayOneShot(audio);
    }
    // Update is called once per frame
    public void Update()
    {
        // Keeps first occurrences in their order, so a clip queued twice before the next frame
        // plays only once.
        List<AudioClip> preList = new List<AudioClip>();
        // removing duplicates
        foreach(AudioClip clip in audioQueue)
        {
            if (!preList.Contains(clip))
            {
                preList.Add(clip);
            }
        }
        audioQueue = preList;

        while (audioQueue.Count > 0)
        {
            // first check if we can play
            foreach (Transform channel in audioChannels)
            {
                if (channel.GetComponent<AudioSource>().clip == null)
                {
                    PopSound(channel);
                    break;
                }
            }
            // The outer loop always exits after one pass, so at most one clip starts per frame and
            // the rest wait; when no channel is free, the queue is left as it is.
            break;
        }

    }
    public bool CheckIfPlaying(AudioClip audio)
    {
        foreach (Transform channel in audioChannels)
        {
            if (channel.GetComponent<AudioSource>().clip == audio)
            {
                return true;
            }
        }
        return false;
    }
    public void PlayMusic(AudioClip musicClip)
    {
        musicChannel.GetComponent<AudioSource>().clip = musicClip;
        musicChannel.GetComponent<AudioSource>().Play();
    }
    void PopSound(Transform audioTrack)
    {
        audioTrack.GetComponent<AudioSource>().clip = audioQueue[0];
        audioTrack.GetComponent<AudioSource>().Play();
        audioQueue.RemoveAt(0);
    }
}
