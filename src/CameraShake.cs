/*
 * Jitters the camera for a short burst. Shake sets an intensity of 0.22, and Update offsets the
 * position randomly within that radius while lowering it by 0.002 each frame, so a shake lasts
 * about 110 frames.
 */
using UnityEngine;
using System;

public class CameraShake : MonoBehaviour {

    // Assign script to camera

    Vector3 originPosition;
    Quaternion originRotation;
    float shake_decay;
    float shake_intensity;
    // Update is called once per frame
    void Update () {
        
        originPosition = transform.position;
        originRotation = transform.rotation;
        
        if (shake_intensity > 0)
        {
            transform.position = originPosition + UnityEngine.Random.insideUnitSphere * shake_intensity;
            shake_intensity -= shake_decay;
        }
    }
    public void Shake()
    {
        originPosition = transform.position;
        originRotation = transform.rotation;
        shake_intensity = .22f;
        shake_decay = 0.002f;
    }
}
