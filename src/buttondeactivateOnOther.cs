using UnityEngine;

public class buttondeactivateOnOther : MonoBehaviour
{
    public GameObject other;
    public Collider col;

    // Update is called once per frame
    private void Update()
    {
        // Uses the other object's own active flag, not its hierarchy state.
        col.enabled = (!other.activeSelf);
    }
}
