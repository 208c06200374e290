/*
 * Bobs a front and a back transform around linkedTransform. Every second the target offset flips
 * between +0.01 and -0.01, and ShadowingAnimation.y eases toward it. The two transforms are then
 * placed that far above and below the linked one, keeping only the z of the front's starting
 * position.
 */
using UnityEngine;

public class FloatAnimator : MonoBehaviour {

    public bool animate;
    public Transform linkedTransform;
    float timer = 0, adjuster = 0;
    public float Threshold;
    Vector3 startPos;
    public Transform LinkedFrontTransform, LinkedBackTransform;
    public Vector2 ShadowingAnimation;
    float maxTimer = 1;
    public bool isOn = true;

    void Start()
    {
        startPos = LinkedFrontTransform.position;
        ShadowingAnimation = new Vector2(0, 0);
    }

    void Update()
    {
        //flips the float direction every maxTimer seconds
        timer += Time.deltaTime;
        if (timer > maxTimer)
        {
            timer = 0.0f;
            isOn = !isOn;
        }

        float targetY = isOn ? 0.01f : -0.01f;
        // Each frame closes a tenth of the remaining gap, so the speed follows frame rate. From 0
        // toward 0.01, it reaches 0.001 after one frame.
        ShadowingAnimation = Vector2.Lerp(ShadowingAnimation, new Vector2(ShadowingAnimation.x, targetY), 0.1f);

        //front and back move in opposite directions around the linked transform
        LinkedFrontTransform.position = new Vector3(linkedTransform.position.x, linkedTransform.position.y + ShadowingAnimation.y, startPos.z);
        LinkedBackTransform.position = new Vector3(linkedTransform.position.x, linkedTransform.position.y - ShadowingAnimation.y, startPos.z);
    }
}
