/*
 * Moves this object toward ToTransform at rate units per second. Within 0.001 units, it snaps back
 * to FromTransform, so the motion loops.
 */
using UnityEngine;

public class AnimateCycle : MonoBehaviour
{
		public Transform FromTransform;
		public Transform ToTransform;
		public float rate;

		void FixedUpdate ()
		{
			transform.position = Vector3.MoveTowards (transform.position, ToTransform.position, rate * Time.deltaTime);
	
			if (Vector3.Distance (transform.position, ToTransform.position) < 0.001) {
				transform.position = FromTransform.position;
			}
		}
}
