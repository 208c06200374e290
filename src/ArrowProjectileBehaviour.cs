/*
 * Keeps a projectile's motion across the pause flag on the GLOBAL object's GlobalHolder. While
 * paused, it saves the Rigidbody velocity once and turns gravity off. On resume, it writes that
 * velocity back. Non-poop projectiles also tilt linkedTransform from their vertical speed each
 * frame, and they deactivate themselves once linkedTransform is gone.
 */
using UnityEngine;

public class ArrowProjectileBehaviour : MonoBehaviour {

	public Transform linkedTransform;
	public bool isPoop;
	Vector3 setVelocity;
	
	public bool rotate;

	// Use this for initialization
	void Start () {
		rotate = true;

		if(isPoop)
		{
			GetComponent<Rigidbody>().AddForce(Vector3.down * 1500);
		}


	}
	
	// Update is called once per frame
	void Update () {
		if(!GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().Paused)
		{
			// A zero vector marks "nothing saved", so after a restore the field is cleared back to
			// zero.
			if(!setVelocity.Equals(new Vector3(0,0,0)))
			{
				GetComponent<Rigidbody>().velocity = setVelocity;
				setVelocity = new Vector3(0,0,0);
			}

			try{
				if(!isPoop)
				{
					if (linkedTransform == null)
					{
						this.gameObject.SetActive(false);
					}
					else if(rotate)
					{
						// The tilt comes from vertical speed: a velocity.y of -30 gives a Z angle
						// of 210.
						linkedTransform.rotation = Quaternion.Euler(new Vector3(0, 0, 180 - transform.GetComponent<Rigidbody>().velocity.y));
					}
				}
				else
				{

				}
			}
			catch (UnityException)
			{

			}
		}
		else
		{
			if(setVelocity.Equals(new Vector3(0,0,0)))
			{
				setVelocity = transform.GetComponent<Rigidbody>().velocity;
			}
		}
		transform.GetComponent<Rigidbody>().useGravity = !GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().Paused;
	}
}
