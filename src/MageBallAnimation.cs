using UnityEngine;

/// <summary>
/// Animates a mage shot: plain shots bob between the UpPoint and DownPoint heights, while demon
/// shots tilt and glide left, or dash straight left when isAttack is set.
/// </summary>
class MageBallAnimation : MonoBehaviour {
    public bool moveDown;
    public Transform DownPoint;
    public Transform UpPoint;
    public float TimerBetweenSwitch;
    public float Timer;
    public bool isDemon;
    public bool isAttack;
    public GlobalReferenceobject GRO;
	void Start () {
	    TimerBetweenSwitch = 0.1f;
        Timer = 0.7f;
        
	
	}
	
	void Update () {

	    if(!isDemon){
	        if(!GRO.GH.Paused && !isDemon){
	            Timer -= Time.deltaTime;
	            // Every 0.7 seconds the bob direction flips.
	            if(Timer <= 0){
	                Timer = 0.7f;
	                moveDown = !moveDown;
	            }
	            if(moveDown){
	                // Only y is eased toward the target, at a rate of 1.8 times deltaTime, so the
	                // shot's travel in x and z is untouched.
	                transform.position = 
	                    Vector3.Lerp(transform.position, 
	                    new Vector3(transform.position.x,DownPoint.position.y, transform.position.z)
	                    , Time.deltaTime * 1.8f);
	            }
	            else{
	                transform.position = 
	                    Vector3.Lerp(transform.position, 
	                    new Vector3(transform.position.x,UpPoint.position.y, transform.position.z)
	                    , Time.deltaTime * 1.8f);
	            }
	        }
        }
        else{
            if(!isAttack){
                // moveDown picks a 45 degree tilt, otherwise -45.
                Quaternion rotateAt = Quaternion.Euler(0, 0, 45);
            
                if(!moveDown){
                    rotateAt = Quaternion.Euler(0, 0, -45); 
                }
                transform.rotation = Quaternion.Lerp(transform.rotation, rotateAt, Time.deltaTime * 2.2f);
                // The target is one unit ahead, so while 4.2 times deltaTime stays under 1 this is
                // a steady 4.2 units per second along local -right.
                transform.position = Vector3.MoveTowards(transform.position, transform.position + transform.right * -1, Time.deltaTime * 4.2f);
            }
            else{
                // Same scheme at 8.2 units per second along world -x.
                transform.position = Vector3.MoveTowards(transform.position, transform.position + Vector3.right * -1, Time.deltaTime * 8.2f);
            }
        }
	}
}
