/*
 * Delete hides the object and moves it under GRO's DestroyPool instead of destroying it.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class ParticleDisappear : MonoBehaviour {
    public GlobalReferenceobject GRO;
    public void Delete()
    {
        gameObject.SetActive(false);
        transform.parent = GRO.DestroyPool.transform;
    }
}
