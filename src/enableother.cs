/*
 * At Start, makes every object in other active or inactive according to SetAs.
 */
using System.Collections.Generic;
using UnityEngine;

public class enableother : MonoBehaviour
{
    public bool SetAs;
    public List<GameObject> other;

    private void Start()
    {
        foreach (GameObject go in other)
        {
            go.SetActive(SetAs);
        }
    }
}
