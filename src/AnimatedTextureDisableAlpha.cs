/*
 * Each time the object is enabled, it restarts its scale and alpha tweens, with a random scale
 * delay of 0 to 0.14 seconds. It deactivates itself once TimeOutMax seconds have passed.
 */
using UnityEngine;

public class AnimatedTextureDisableAlpha : MonoBehaviour
{
		float timeat;
		public float TimeOutMax = 2;
		// Use this for initialization
		public void OnEnable ()
		{
				try {
						GetComponent<TweenScale>().Reset();
						GetComponent<TweenAlpha>().Reset();
						GetComponent<TweenAlpha>().enabled = true;
						GetComponent<TweenScale>().enabled = true;
						GetComponent<TweenScale>().delay = Random.Range(0.0f,0.14f);
						timeat = 0;
				} catch (System.Exception ex) {
						Debug.Log (ex);
				}
		}

		// Update is called once per frame
		public void Update ()
		{
				timeat += Time.deltaTime;
				if (timeat > TimeOutMax) {
						gameObject.SetActive (false);
				}
		}
}
