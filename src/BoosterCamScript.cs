/*
 * While enabled, it freezes game time and plays the selected sprite and backdrop animations from
 * frame 0. Update deactivates the object once the selected sprite reaches its last frame, and
 * OnDisable restores normal time.
 */
using UnityEngine;

public class BoosterCamScript : MonoBehaviour
{
    public float TimeOut ;
		public float time;
		public GameObject selectedSprite;
		public Camera mainCam;
		public AnimatedParticle Backdrop;
		// Update is called once per frame
		void Update ()
		{
				// Update keeps running at timeScale 0, so this check is what ends the freeze.
				if (selectedSprite.GetComponent<AnimatedParticle> ().spriteat == selectedSprite.GetComponent<AnimatedParticle> ().Sprites.Count - 1) {
						gameObject.SetActive (false);
					
				}
		}

		public void OnEnable ()
		{
				try {
						Time.timeScale = 0;
						// Matches the main camera's orthographic size so the overlay lines up with
						// the game view.
						GetComponent<Camera> ().orthographicSize = mainCam.orthographicSize;
						time = TimeOut;
						selectedSprite.SetActive (true);
						Backdrop.gameObject.SetActive (true);
						Backdrop.spriteat=0;
						selectedSprite.GetComponent<AnimatedParticle> ().spriteat = 0;
				} catch (System.Exception ex) {
						Debug.Log (ex);
				}
		}
	
		public void OnDisable ()
		{
				// Time is restored before the try block, so an exception while hiding cannot leave
				// the game frozen.
				Time.timeScale = 1;
				try {
				selectedSprite.SetActive(false);
				Backdrop.gameObject.SetActive (false);
				} catch (System.Exception ex) {
						Debug.Log (ex);
				}
		}
}
