/*
 * Makes the UPGRADEBUTTON forceshift slide its panels in on every frame, until MaxTime seconds (3
 * by default) have passed and the object destroys itself.
 */
using UnityEngine;

public class UpgradeReturn : MonoBehaviour
{
    public float MaxTime = 3.0f;

    private void LateUpdate()
    {
        GameObject.FindGameObjectWithTag("UPGRADEBUTTON").GetComponent<forceshift>().DO();
    }

    private void Update()
    {
        MaxTime -= Time.deltaTime;
        if (MaxTime <= 0)
        {
            Destroy(gameObject);
        }
    }
}
