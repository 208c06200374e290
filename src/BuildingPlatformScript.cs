/*
 * Makes the box collider a trigger that halts falling rigidbodies on entry, then pushes each
 * rigidbody inside it with a force scaled by its vertical speed.
 */
using UnityEngine;
using System;

public class BuildingPlatformScript : MonoBehaviour {
	void Start() {
		GetComponent<BoxCollider>().isTrigger = true;
	}

	void OnTriggerEnter(Collider col) {
		if (col.GetComponent<Rigidbody>()) {
			if (col.transform.GetComponent<Rigidbody>().velocity.y < 0) {
				col.transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
			}
			
			// The speed factor is capped at 1: vy = -2 gives 19.6 × mass along the body's local
			// up; vy ≥ 1 gives 9.8 × mass the opposite way.
			col.transform.GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * col.transform.GetComponent<Rigidbody>().mass * -9.8f * Math.Min(col.transform.GetComponent<Rigidbody>().velocity.y, 1));
		}
	}

	void OnTriggerStay(Collider col) {
		if (col.GetComponent<Rigidbody>()) {
			col.transform.GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * col.transform.GetComponent<Rigidbody>().mass * -9.8f * Math.Min(col.transform.GetComponent<Rigidbody>().velocity.y, 1));
		}
	}
}
