using UnityEngine;

public class DeadSound : MonoBehaviour
{
    public AudioClip DieAudio;

    // Use this for initialization
    void Start()
    {
        // Plays once when the object appears. It needs an AudioSource on the same object.
        GetComponent<AudioSource>().PlayOneShot(DieAudio);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
