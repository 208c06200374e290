/*
 * Chooses which building list is active from the time elapsed since the game start that the main
 * camera's GUIScript reports. Start builds a middle list from the first and last lists, and
 * FixedUpdate swaps the public BuildingObjects reference as time passes.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingList : MonoBehaviour {
	private GUIScript gs;
	float GameTimeStart = 0;
	float twoMins,FiveMins,SevenMins,Mins;
	public List<GameObject> BuildingObjects;
	public List<GameObject> firstTwoMinutes;
	public List<GameObject> fiveToSevenMinutes;
	/// <summary>
	/// The middle period offers the early buildings plus the late ones, filled once in Start.
	/// </summary>
	List<GameObject> twoToFiveMinutes=new List<GameObject>();
	public float timeAt;
	
	public void Start()
	{
		gs=Camera.main.GetComponent<GUIScript>();
		Mins = 60;
		twoMins = Mins*2;
		FiveMins=Mins*5;
		SevenMins=Mins*7;
		foreach(GameObject aGo in firstTwoMinutes)
		{
			twoToFiveMinutes.Add(aGo);
		}
		foreach(GameObject aGo in fiveToSevenMinutes)
		{
			twoToFiveMinutes.Add(aGo);
		}
	}
	
	public void FixedUpdate()
	{
		try
		{
			// While GameTimeStart is still zero the start time is copied in, and timing begins on
			// a later step.
			if(GameTimeStart==0)
			{
				GameTimeStart = gs.TimeStarted;
			}
			else
			{
				timeAt=Time.timeSinceLevelLoad-GameTimeStart;
				
				// At 200 seconds timeAt is above 120 but not 300, so the combined list is chosen.
				if(timeAt>FiveMins)
				{
					BuildingObjects=fiveToSevenMinutes;
				}
				else if(timeAt>twoMins)
				{
					BuildingObjects=twoToFiveMinutes;
				}
				else
				{
					BuildingObjects=firstTwoMinutes;
				}
			}
		}catch(System.Exception ex)
		{
			Debug.Log(ex.Message);
		}
	}
}
