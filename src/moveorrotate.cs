/*
 * Moves the object along its local up axis at MoveForwardRate units per second and spins it around
 * z at RotateRate degrees per second. With animate set, the spin direction reverses every MaxTime
 * seconds. Each enable restarts the TweenScale from its start.
 */
using UnityEngine;

public class moveorrotate : MonoBehaviour
{
    public float MoveForwardRate;
    public float RotateRate;

    public bool rotateLeft;
    public bool animate;
    private float CurrentTime;
    public float MaxTime;

    private void OnEnable()
    {
        GetComponent<TweenScale>().Reset();
        GetComponent<TweenScale>().enabled = true;
    }

    private void FixedUpdate()
    {
        transform.position = Vector3.MoveTowards(transform.position, transform.position + transform.up,
            MoveForwardRate * Time.deltaTime);
        int direction = 0;
        if (rotateLeft)
        {
            direction = -1;
        }
        else
        {
            direction = 1;
        }

        if (direction != 0)
        {
            transform.Rotate(new Vector3(0, 0, direction), RotateRate * Time.deltaTime);
        }

        if (animate)
        {
            CurrentTime += Time.deltaTime;

            // CurrentTime goes back to 0 rather than carrying the overshoot. So with a MaxTime of
            // 2, each turn lasts just over 2 seconds.
            if (CurrentTime > MaxTime)
            {
                CurrentTime = 0;
                rotateLeft = !rotateLeft;
            }
        }
    }
}
