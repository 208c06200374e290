/*
 * Holds only a private zero velocity and defines no behaviour.
 */
using UnityEngine;

public class PausableAction : MonoBehaviour {
	Vector3 setVelocity = new Vector3(0,0,0);


}
