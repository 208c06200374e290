/*
 * Counts kills toward a blood rush. Each time Activate is set outside rage mode, KillAt advances
 * and only the counter object at that index is shown. On the tenth activation, it starts the rage
 * effect and resets.
 */
using UnityEngine;
using System.Collections.Generic;

public class BloodrushCounter : MonoBehaviour
{	
		public List<GameObject> CounterObjects;
		public List<AudioClip> CounterAudio;

		public GameObject player;
		RageModeBehaviour rmb ;
		public AnimatedParticleDisable other;
		public bool Activate;
		public int KillAt=-1;
		public GameObject BloodrushLabel;
		// Use this for initialization
		void Start ()
		{
				// Needs an object tagged BASH that carries a RageModeBehaviour, or Start throws.
				player = GameObject.FindGameObjectWithTag ("BASH");
				rmb = player.GetComponent<RageModeBehaviour> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Activate) {
						Activate = false;
							
		
						// During rage mode the flag is still cleared, so kills then are dropped
						// and do not count.
						if (!rmb.IsInRageMode) {
								KillAt ++;
								// KillAt starts at -1. The first activation shows object 0 and the
								// ninth shows object 8; the tenth makes KillAt 9 and takes the
								// else branch.
								if (KillAt < 9) {
										for (int i = 0; i < CounterObjects.Count; i++) {
												if (i == KillAt) {
														CounterObjects [i].SetActive (true);
														CounterObjects [i].GetComponent<TweenScaleScript> ().Start ();
														// Allows fewer clips than counters, and null
														// entries, for silent steps.
														if ((CounterAudio.Count > i) && (CounterAudio[i] != null))
														{
															Camera.main.GetComponent<AudioSource> ().PlayOneShot (CounterAudio [i]);
														}
														
												} else {
														CounterObjects [i].SetActive (false);
												}
									
										}
								} else {
										// Restarts the particle from its first sprite and signals
										// RageModeBehaviour to enter rage mode.
										other.gameObject.SetActive (true);
										other.spriteat = 0;
										other.enabled = true;
										rmb.triggerRageNow = true;
										KillAt = -1;
										BloodrushLabel.SetActive (true);
										for (int i = 0; i < CounterObjects.Count; i++) {
											
												CounterObjects [i].SetActive (false);
									
										}
								}
						}
				}
		}

		/// <summary>
		/// Returns the count to the -1 start and hides every counter.
		/// </summary>
		public void Reset ()
		{
				KillAt = -1;
				for (int i = 0; i < CounterObjects.Count; i++) {
						
						CounterObjects [i].SetActive (false);
						
				}
		}
}
