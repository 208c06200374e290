using UnityEngine;

public class AudioClear : MonoBehaviour
{

	// Update is called once per frame
	void Update ()
    {

        // Runs every frame and drops the clip once the source stops, so a finished clip does not
        // stay assigned.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = null;
        }





	}
}
