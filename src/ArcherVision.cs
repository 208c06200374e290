/*
 * Sets a linked BaseAI's state string when an object tagged BASH enters or leaves this trigger.
 * Start caches that BaseAI, so linkedObject must be assigned before any trigger fires.
 */
using UnityEngine;

public class ArcherVision : MonoBehaviour {

	public Transform linkedObject;
	BaseAI linkedAI;

	public bool isBurner;

		// Use this for initialization
	void Start () {
		linkedAI = linkedObject.GetComponent<BaseAI>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) 
	{
		if(other.tag == "BASH")
		{
			// Burners only set shouldAttack, first moving an Idle AI to Moving, and leave any
			// other state unchanged.
			if(isBurner)
			{
				if(linkedAI.StateIn == "Idle")
				{
					linkedAI.StateIn = "Moving";
					linkedAI.shouldAttack = true;
				}
				else if(linkedAI.StateIn == "Moving")
				{
					linkedAI.shouldAttack = true;
				}
			}
			else
			{
				linkedAI.StateIn = "Attacking";
			}
		}
		
	}
	
	void OnTriggerExit(Collider other) 
	{
		if(other.tag == "BASH")
		{
			linkedAI.StateIn = "Idle";
		}
		
	}
}
