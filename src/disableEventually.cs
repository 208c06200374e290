/*
 * Deactivates its object two seconds after each enable.
 */
using UnityEngine;

public class disableEventually : MonoBehaviour
{
    public float MaxTimer = 0;

    private void OnEnable()
    {
        // Resets the countdown on every enable, which overrides the inspector value.
        MaxTimer = 2.0f;
    }

    private void Update()
    {
        MaxTimer -= Time.deltaTime;
        if (MaxTimer <= 0)
        {
            gameObject.SetActive(false);
        }
    }
}
