using UnityEngine;
public class PixelBloodEmitter : MonoBehaviour {
    public bool emitBlood;
    public Transform refTrans;
    public GameObject bloodObject;
    int timer;
	// Use this for initialization
	void Start () {
        emitBlood = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Counts frames, not time, so while emitBlood is on blood spawns every third frame and the
        // rate depends on the frame rate.
        timer++;
        if (emitBlood && timer > 2)
        {
            timer = 0;
            GameObject drop = Instantiate(bloodObject);
            drop.transform.position = transform.position;
            drop.transform.rotation = transform.rotation;

            // Adds up to 20 degrees of random spread before pushing each drop along its down axis.
            drop.transform.Rotate(0, 0, Random.Range(-20,20));
                drop.GetComponent<Rigidbody>().AddForce(drop.transform.up * -30000);
        }
	}
}
