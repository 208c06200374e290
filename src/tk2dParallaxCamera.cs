using System;
using UnityEngine;

[Serializable]
public class tk2dParallaxLayer
{
    // The camera in the scene that renders this layer
    public Camera camera = null;

    // Speed is relative to rootmost layer
    public float speed = 1.0f;

    // This is only here so we don't alloc an array of transforms at runtime
    [NonSerialized] [HideInInspector] public Transform transform;
}

// Main parallax camera class
// This class contains multiple layers, which can move in parallax

public class tk2dParallaxCamera : MonoBehaviour
{
    // Array of parallax layers
    public tk2dParallaxLayer[] layers;

    // Root position (position of rootmost layer)
    public Vector3 rootPosition = Vector3.zero;

    private void Start()
    {
        // The root is captured once at Start, and every layer offset is measured from it.
        rootPosition = transform.position;

        // A null array becomes empty so the loops in Update and ResetOffsets do not throw.
        if (layers == null) layers = new tk2dParallaxLayer[0];
        foreach (var layer in layers)
        {
            if (layer.camera != null)
            {
                // The transform is cached. Layers without a camera stay null and are skipped in
                // every loop.
                layer.transform = layer.camera.transform;
            }
        }
    }

    public void ResetOffsets()
    {
        // Re-rooting here makes the offset zero, so every layer snaps to the current camera
        // position.
        rootPosition = transform.position;
        var posOffsetFromRoot = transform.position - rootPosition;
        foreach (var layer in layers)
        {
            if (layer.transform != null)
            {
                layer.transform.position = rootPosition + posOffsetFromRoot * layer.speed;
            }
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // Layer position = root + offset × speed. For example, root (0,0,0), camera (10,0,0) and
        // speed 0.5 give (5,0,0). Speed 1 tracks the camera and 0 stays fixed.
        var posOffsetFromRoot = transform.position - rootPosition;
        foreach (var layer in layers)
        {
            if (layer.transform != null)
            {
                layer.transform.position = rootPosition + posOffsetFromRoot * layer.speed;
            }
        }
    }
}
