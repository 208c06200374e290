/*
 * Clones an enemy prefab at this spawner's position. Type picks the list (0 easy, 1 medium, 2
 * hard) and spawn picks the index. Nothing is spawned while gro has no player stats.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawner : MonoBehaviour
{
	public List<GameObject> enemiesEasySpawner;
     public List<GameObject> enemiesMediumSpawner;
	public List<GameObject> enemiesHardSpawner;
	
	public GlobalReferenceobject gro;
	public PlayerStatHolder psh;
	
	
	public void Spawn(int spawn, int type)
	{
		psh = gro.psh;	
		if (psh != null)
		{	
			List<GameObject> currentList = new List<GameObject>();
			switch (type)
			{
				case 2: currentList=enemiesHardSpawner;break;
				case 1: currentList= enemiesMediumSpawner;break;
				case 0: currentList= enemiesEasySpawner;break;
			}
			// Indexes that are too high are clamped to the last entry: spawn 7 with 3 prefabs uses
			// index 2. Any other type leaves an empty list, so the index becomes -1 and the lookup
			// throws.
			if (spawn > currentList.Count-1)
			{
				spawn=currentList.Count-1;
			}
			GameObject go = Instantiate(currentList[spawn]);
			go.transform.position=transform.position;
			
			
			go.SetActive(true);
		}
	}
	
}
