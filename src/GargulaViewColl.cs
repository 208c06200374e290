using UnityEngine;

/// <summary>
/// The player's view trigger: holds the enemy (the object with BaseAI) currently inside it, for
/// the fire-breath finisher.
/// </summary>
public class GargulaViewColl : MonoBehaviour {

	public GameObject currentObject;

	void OnTriggerEnter(Collider other)
	{
		BaseAI ai = other.GetComponentInParent<BaseAI>();
		if (ai != null)
		{
			currentObject = ai.gameObject;
		}
	}

	void OnTriggerExit(Collider other)
	{
		BaseAI ai = other.GetComponentInParent<BaseAI>();
		if (ai != null && currentObject == ai.gameObject)
		{
			currentObject = null;
		}
	}
}
