/*
 * Copies followRenderer's main texture onto this object's own material instance on every physics
 * step.
 */
using UnityEngine;

public class followShader : MonoBehaviour
{
    public Renderer followRenderer;

    private void FixedUpdate()
    {
        transform.GetComponent<Renderer>().material.mainTexture = followRenderer.material.mainTexture;
    }
}
