/*
 * BreakOff moves this object under its hierarchy root. ReAttach puts it back under originalParent
 * and snaps its world position onto the parent's.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class cameraDropoff : MonoBehaviour {
    public GameObject originalParent;
	
	public void BreakOff()
    {
        transform.parent = transform.root;
    }
    public void ReAttach()
    {
        transform.parent = originalParent.transform;
        transform.position = originalParent.transform.position;
    }
}
