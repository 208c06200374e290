/*
 * Trigger on a ground shot that hands a player contact to the MageBall on originalPoint, logging
 * any error.
 */
using UnityEngine;

class MageGroundCollider : MonoBehaviour {
    public Transform originalPoint;
    public void OnTriggerEnter(Collider other){
        try{
            if(other.tag == "BASH"){
                originalPoint.GetComponent<MageBall>().DoGround();            
            }
        }catch (System.Exception e){
            Debug.Log(e.Message);
        }
    }
}
