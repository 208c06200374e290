using UnityEngine;

/// <summary>
/// This script must be attached to an empty game object.
/// When equipping new items, a copy of the prefab will be created on this object.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
    /// <summary>
    /// Equipment slot represented by this attachment point.
    /// </summary>

    public InvBaseItem.Slot slot;

    // Currently attached prefab
    GameObject mPrefab;
    // Instantiated copy of 'mPrefab'
    GameObject mChild;

    /// <summary>
    /// Attach the specified prefab to this object.
    /// </summary>

    public GameObject Attach(GameObject prefab)
    {
        // If the attached prefab changed...
        if (mPrefab != prefab)
        {
            // Set the new reference
            mPrefab = prefab;

            // Destroy the previously instantiated object, if any
            if (mChild != null) Destroy(mChild);

            // New prefab to use
            if (mPrefab != null)
            {
                // Create a clone of the prefab and attach it to this game object
                Transform t = transform;
                // Destroy is deferred to the end of the frame, so the old clone briefly coexists
                // with the new one.
                mChild = GameObject.Instantiate(mPrefab, t.position, t.rotation) as GameObject;

                // Move the helper into the right layer and attach it
                Transform ct = mChild.transform;
                // Parenting before the local resets puts the clone exactly on this point at unit
                // scale.
                ct.parent = t;

                // Reset the local transform position and rotation
                ct.localPosition = Vector3.zero;
                ct.localRotation = Quaternion.identity;

                // Reset the scale as well
                ct.localScale = Vector3.one;
            }
        }
        // Returns the current clone, or null when the prefab is null. Passing the same prefab
        // again keeps the existing clone.
        return mChild;
    }
}
