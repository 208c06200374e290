/*
 * Makes this object a trigger that, when touched by a BASH-tagged collider whose animation state
 * contains Slash, spawns one random prefab and every effect prefab, then deactivates itself and
 * reparents under the shared destroy pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class GargoyleStatueScript : MonoBehaviour 
{
	
	public List< GameObject > spawnObjects;
	public GlobalReferenceobject GRO;
	public GameObject[] DestroyObjects;
	public bool spawnObject;
	public bool PlaySound = false;
	
	
	// Use this for initialization
	void Start () 
	{
		GetComponent<BoxCollider>().isTrigger = true;
	}
	
	void Die()
	{
		spawnObject = false;
		// Seeding from whole seconds since level load gives the same index to deaths in the same
		// second.
		Random.seed = (int)Time.timeSinceLevelLoad;
		int RandomNumber = Random.Range(0,spawnObjects.Count);
		GameObject go = Instantiate (spawnObjects[RandomNumber]); 
		// Places the spawn four units along this object's local x axis.
		go.transform.position = transform.position + transform.TransformDirection(4,0,0);
		go.SetActive(true);
		
		if(PlaySound)
			GetComponent<playonspawn>().PlayStart();
		
		for(int s = 0; s<DestroyObjects.Length; s++)
		{
			GameObject destroyObject = Instantiate (DestroyObjects[s]); 
			destroyObject.transform.position = transform.position;
			destroyObject.SetActive(true);
		}
		
		gameObject.SetActive(false);
		transform.parent = GRO.DestroyPool.transform;
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "BASH" && other.GetComponent<AnimatedTexture>().state.Contains("Slash"))
		{
			Die();
		}
	}
	void OnTriggerStay(Collider other) 
	{
		// Rechecks every physics step while overlapping, so a slash begun after contact still
		// counts.
		OnTriggerEnter(other);
	}
}
