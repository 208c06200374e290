/*
 * Deactivates other whenever this component is disabled.
 */
using System;
using UnityEngine;

public class disableother : MonoBehaviour
{
    public GameObject other;

    private void OnDisable()
    {
        // Any exception, such as other being unset, is caught and ignored.
        try
        {
            other.SetActive(false);
        }
        catch (Exception e)
        {
        }
    }
}
