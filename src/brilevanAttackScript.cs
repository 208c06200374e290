/*
 * Sets solidBelow while a non-trigger collider overlaps this trigger.
 */
using UnityEngine;

public class brilevanAttackScript : MonoBehaviour
{
    public bool solidBelow;

    private void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().isTrigger == false)
        {
            solidBelow = true;
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.GetComponent<Collider>().isTrigger == false)
        {
            solidBelow = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        // Any non-trigger collider that leaves clears the flag, even if another is still inside;
        // the next OnTriggerStay sets it again.
        if (other.GetComponent<Collider>().isTrigger == false)
        {
            solidBelow = false;
        }
    }
}
