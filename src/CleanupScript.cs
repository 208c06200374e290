/*
 * Deactivates the object and moves it under the destroy pool once it trails the player by over 24
 * units on x or its timer expires.
 */
using UnityEngine;

class CleanupScript : MonoBehaviour
{
    public float time = 2.0f;
    public bool isParent;
    public bool usesTimer;

    public GlobalReferenceobject GRO;

    void Update()
    {
        try
        {
            if (transform.position.x < GRO.PlayerObject.transform.position.x - 24.0f || time < 0f)
            {
                // With isParent set, the hierarchy's root is handled instead of this object.
                if (isParent)
                {
                    transform.root.gameObject.SetActive(false);
                    transform.root.parent = GRO.DestroyPool.transform;
                }
                else
                {
                    gameObject.SetActive(false);
                    transform.parent = GRO.DestroyPool.transform;
                }
            }

            if (usesTimer)
            {
                time -= Time.deltaTime;
            }
        }
        catch (System.Exception)
        {
            // Any exception here destroys the object rather than pooling it.
            Destroy(gameObject);
        }
    }
}
