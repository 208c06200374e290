/*
 * Turns both rain objects off while a BASH-tagged collider is inside this trigger and back on when
 * it leaves.
 */
using UnityEngine;

public class RainVolume : MonoBehaviour {

    public GameObject rain1;
    public GameObject rain2;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "BASH")
        {
            rain1.SetActive(false);
            rain2.SetActive(false);
        }

    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "BASH")
        {
            rain1.SetActive(true);
            rain2.SetActive(true);
        }
    }
}
