/*
 * Records how far the object moved in each physics step.
 */
using UnityEngine;

public class VelocityCalculator : MonoBehaviour
{
    public Vector3 curVelocity;
    private Vector3 posBefore = Vector3.zero;


    private Vector3 posNow = Vector3.zero;

    private void FixedUpdate()
    {
        posNow = transform.position;
        // This is previous minus current, so the vector points against the motion. For example,
        // moving from x 1 to x 3 gives -2.
        curVelocity = posBefore - posNow;
        posBefore = posNow;
    }
}
