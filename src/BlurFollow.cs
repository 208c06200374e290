using UnityEngine;

public class BlurFollow : MonoBehaviour {
		public Transform linkedTransform;
		// Use this for initialization
		void Start () { 

		}

		// Update is called once per frame
		void Update () {
			// With factor deltaTime*50 the blur catches up fully at frames of 0.02 seconds or
			// longer, so it lags only at high frame rates.
			transform.position = Vector3.Lerp(transform.position,linkedTransform.position,Time.deltaTime*50);

		}
}
