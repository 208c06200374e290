/*
 * Launches a body part's Rigidbody once on Awake, choosing the throw from the player's state, then
 * adds a random spin and a sideways shove.
 */
using UnityEngine;

public class ExplodeOnEnter : MonoBehaviour {
    public GlobalReferenceobject GRO;
	void Awake(){
        // A stomp replaces the velocity with a fixed (2, 12, 0) pop, while the other two branches
        // add to the existing velocity.
        if (GRO.PlayerAnimatedTexture.state.Contains("Stomp"))
        {
            GetComponent<Rigidbody>().velocity = Vector3.up * 12f + Vector3.right * 2;

        }else if (!GRO.RageModeBehaviour.IsInRageMode)
        {
            // Adds ten times the player's velocity plus (1, 0.8, 0) * 9 = (9, 7.2, 0); in rage the
            // x part doubles to 18.
            GetComponent<Rigidbody>().velocity += transform.TransformDirection(GRO.PlayerObject.GetComponent<VelocityCalculator>().curVelocity) * 10 + (Vector3.up * 0.8f + Vector3.right) * 3 * 3;
        }
        else
        {
            GetComponent<Rigidbody>().velocity += transform.TransformDirection(GRO.PlayerObject.GetComponent<VelocityCalculator>().curVelocity) * 10 + (Vector3.up * 0.8f + Vector3.right*2) * 3 * 3;
        }
        // The integer overload gives a torque from -1000 to 999 around forward.
        GetComponent<Rigidbody>().AddTorque(transform.forward * Random.Range(-1000, 1000));
        GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-1f, 1f) * 400,0,0));
	}

    void Update()
    {
    }
}
