using UnityEngine;





// for the enemies to look at bash when spawned
public class LookAtPlayer : MonoBehaviour {

    public bool move;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
         
        // Needs an object tagged "BASH", looked up every frame.
        Quaternion lookDir = Quaternion.LookRotation (transform.position - GameObject.FindGameObjectWithTag("BASH").transform.position, Vector3.up);
        lookDir = Quaternion.LookRotation (GameObject.FindGameObjectWithTag("BASH").transform.position - transform.position, Vector3.forward);
         
        // Keeping only the z and w parts limits the turn to rotation about the Z axis.
        lookDir.Set(0f, 0f, lookDir.z, lookDir.w);
         
        transform.rotation = Quaternion.Slerp (transform.rotation, lookDir, Time.deltaTime * 8.0f);
        // The enemy moves one unit per second along its local down axis.
        transform.GetComponent<Rigidbody>().velocity = transform.up * -1;
    }
    
}
