/*
 * Once the run timer has started, moves the spawner back and forth between UpObject and
 * DownObject. On a timer it spawns copies of PrefabToSpawn at its position while fewer than
 * MaxAllowed are tracked. The limit and the interval depend on seconds since the run started, and
 * each frame the list is pruned to copies that still exist and are active.
 */
using UnityEngine;
using System.Collections.Generic;

public class DemonSpawner : MonoBehaviour {
	GameObject selectedObject;
	public GameObject UpObject;
	public GameObject DownObject;
	bool isDown=false;
	public float RateOfSpawning=0;
	public GameObject dObject;
	public int RandNext;
	public int MaxAllowed;
	public GameObject PrefabToSpawn;
	public List<GameObject> DemonsOnScreen;
	float timer;
	public float spawnRate=1;
	public GlobalReferenceobject GRO;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// TimeStarted of 0 or less means the run has not begun, so nothing moves or spawns.
		if(GRO.GuiScript.TimeStarted>0){
			RateOfSpawning=Time.timeSinceLevelLoad-GRO.GuiScript.TimeStarted;
			if(isDown){
				selectedObject=DownObject;
			}
			else{
				selectedObject=UpObject;
			}
			// The target flips within 0.2 units, so the spawner oscillates at 3 units per second.
			if(Vector3.Distance(transform.position,selectedObject.transform.position)<0.2){
				isDown=!isDown;
			}
			transform.position=Vector3.MoveTowards(transform.position, selectedObject.transform.position,Time.deltaTime*3);
			
			timer+=Time.deltaTime;
			if(timer>spawnRate){
				timer=0;
				// A tick at the limit spawns nothing but still restarts the wait.
				if(DemonsOnScreen.Count<MaxAllowed){
					GameObject DemonObject = (GameObject) Instantiate(PrefabToSpawn, transform.position,PrefabToSpawn.transform.rotation);
					DemonsOnScreen.Add(DemonObject);
					DemonObject.SetActive(true);
				}
			}
			
			UpdateAmountMax();
			ClearList();
		}
	}
	
	/// <summary>
	/// Destroyed copies compare equal to null in Unity and are dropped with the inactive ones,
	/// which frees spawn slots.
	/// </summary>
	public void ClearList(){
		List<GameObject> newList = new List<GameObject>();
		foreach(GameObject ObjectAt in DemonsOnScreen){
			if(ObjectAt!=null){
				if(ObjectAt.activeSelf){
					newList.Add (ObjectAt);
				}
			}
		
		}
		DemonsOnScreen=newList;
	}
	
	public void UpdateAmountMax(){
		// Example: at 450 s, up to 4 copies every 0.8 s. At 300 s or less the limit is 1 and
		// spawnRate keeps its value.
		float at = RateOfSpawning;
		if(at>600){
			MaxAllowed=5;
			spawnRate=0.7f;
		}
		else if(at>500){
			MaxAllowed=4;
			spawnRate=0.7f;
		}
		else if(at>400){
			MaxAllowed=4;
			spawnRate=0.8f;
		}
		else if(at>300){
			MaxAllowed=3;
			spawnRate=1.0f;
		}
		else{
			MaxAllowed=1;
		}
	}
}
