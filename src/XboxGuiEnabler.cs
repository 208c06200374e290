/*
 * On Awake, destroys its own object at once unless GRO turns on the Xbox GUI.
 */
using UnityEngine;

public class XboxGuiEnabler : MonoBehaviour
{
    public GlobalReferenceobject GRO;

    private void Awake()
    {
        if (!GRO.UseXBoxGUI)
        {
            DestroyImmediate(gameObject);
        }
    }
}
