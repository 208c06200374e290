/*
 * Declares a Unity component type that can be attached to mage objects.
 */
using UnityEngine;

public class MageObject : MonoBehaviour {

    void Start () {
    }

    void Update () {
    }
}
