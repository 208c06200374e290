/*
 * A pickup launched at (7,2) when it spawns. On touching the player's BASH collider it plays a
 * sound and either adds HealthValue and counts a heart achievement, or adds CoinAmount to the
 * player's coins. In both cases it is moved under DestroyPool.
 */
using UnityEngine;

public class HeartPickupBehaviour : MonoBehaviour
{
	
	public int HealthValue;
	
	public AudioClip PickupSound;
	public GlobalReferenceobject GRO;
	public int CoinAmount;
	public bool isCoin;
	void Start()
	{
		transform.GetComponent<Rigidbody>().velocity=new Vector3(7,2,0);
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag=="BASH")
		{
			if (isCoin==false)
			{
				Camera.main.GetComponent<CameraScripts>().PlayAudio(PickupSound);
				GRO.psh.Health+=HealthValue;
				GRO.AT.IncrementAchievement(ACHID.HeartAchievements,1);
				transform.parent=GRO.DestroyPool.transform;
			}
			else
			{
				Camera.main.GetComponent<CameraScripts>().PlayAudio(PickupSound);
				GRO.GH.playerInfo.Coins+=CoinAmount;
				transform.parent=GRO.DestroyPool.transform;
			}
		}
	}
}
