/*
 * Setting Emit plays a sound on the main camera's AudioSource and activates one large and three
 * small splatter objects picked at random from the pools.
 */
using UnityEngine;
using System.Collections.Generic;

public class BloodSplatter : MonoBehaviour {
	
	public List<GameObject> bloodSplatterLarge;
	public List<GameObject> bloodSplatterSmall;
	
	public AudioClip AudioSound;
	
	public bool Emit;
			
	// Update is called once per frame
	void Update () {
		if (Emit)
		{
			// Emit is cleared first, so each set produces exactly one burst.
			Emit = false;
			Camera.main.GetComponent<AudioSource>().PlayOneShot(AudioSound);
			
			SplatterBloodLarge(0);
			SplatterBloodSmall(0);
			SplatterBloodSmall(0);
			SplatterBloodSmall(0);
		}
	}
	/// <summary>
	/// Picks a random pool index and activates that object. If it is already active, it retries
	/// with a fresh index, for at most five attempts (recursionRange 0 to 4), then gives up
	/// silently. An empty list makes the index 0, and the indexing throws.
	/// </summary>
	public void SplatterBloodLarge(int recursionRange)
    {
        if (recursionRange < 5)
        {
            int bloodAt = Random.Range(0, bloodSplatterLarge.Count);
            if (bloodSplatterLarge[bloodAt].activeSelf)
            {
                SplatterBloodLarge(recursionRange + 1);
            }
            else
            {
                bloodSplatterLarge[bloodAt].SetActive(true);
            }
        }
    }
	/// <summary>
	/// Same bounded retry as the large pool, applied to the small pool.
	/// </summary>
	public void SplatterBloodSmall(int recursionRange)
    {
        if (recursionRange < 5)
        {
            int bloodAt = Random.Range(0, bloodSplatterSmall.Count);
            if (bloodSplatterSmall[bloodAt].activeSelf)
            {
                SplatterBloodSmall(recursionRange + 1);
            }
            else
            {
                bloodSplatterSmall[bloodAt].SetActive(true);
            }
        }
    }
}
