/*
 * Scales a rage overlay with the camera and slides its left and right layers in when
 * `RageModeBehaviour` sets `drawLayers`. Layers move toward this object's x until arrivals are
 * counted, then `HasDrawnLayers` is set and the background and head are shown. Clearing
 * `drawLayers` snaps the layers back to the outer anchors and hides everything.
 */
using UnityEngine;
using System.Collections.Generic;

public class RageModeLayerScaleScript : MonoBehaviour
{


    Vector3 Scale;
    public bool HasDrawnLayers;
    public bool drawLayers;
    bool drawBackground;

    public List<Transform> LeftSideLayer;

    public List<Transform> RightSideLayer;

    public Transform backgroundLayer;

    public GameObject brilevanHead;

    public Transform OuterLeft;
    public Transform OuterRight;

	// Use this for initialization
	void Start ()
    {
	}

    // Update is called once per frame
    void Update ()
    {

        
        // Scale follows the camera zoom; at orthographic size 8 the scale is 1.1, and at 16 it is
        // 2.2.
        Scale = new Vector3(1.1f, 1.1f, 1.1f) * (Camera.main.orthographicSize / 8.0f);
        transform.localScale = Scale;

        if (drawLayers)
        {
            if (!HasDrawnLayers) //Have not drawn layers, bring them forward
            {
                // Counted again every frame, so it reflects only the layers sitting at the target
                // this frame.
                int TargetsReached = 0;

                foreach (Transform go in LeftSideLayer)
                {
                    go.position = Vector3.MoveTowards(go.position, new Vector3(transform.position.x, go.position.y, go.position.z), Time.deltaTime * 100.0f);
                    go.GetComponent<Renderer>().enabled = true;
                    // Exact equality works because `MoveTowards` returns the target itself once
                    // the remaining distance is within one step.
                    if (go.position == new Vector3(transform.position.x, go.position.y, go.position.z))
                    {
                        TargetsReached++;
                    }
                }

                foreach (Transform go in RightSideLayer)
                {
                    go.position = Vector3.MoveTowards(go.position, new Vector3(transform.position.x, go.position.y, go.position.z), Time.deltaTime * 100.0f);
                    go.GetComponent<Renderer>().enabled = true;
                    if (go.position == new Vector3(transform.position.x, go.position.y, go.position.z))
                    {
                        TargetsReached++;
                    }
                }

                // Arrivals from both lists are pooled, so the layers count as drawn only when
                // exactly four of them are at the centre in the same frame.
                if (TargetsReached == 4)
                {
                    HasDrawnLayers = true;
                }
                backgroundLayer.GetComponent<Renderer>().enabled = false;
                brilevanHead.SetActive(false);
            }
            else //has drawn layers, now bring background forward.
            {
                backgroundLayer.GetComponent<Renderer>().enabled = true;
                brilevanHead.SetActive(true);
            }

        }
        else
        {
            // Clearing the flag here makes the next `drawLayers` request replay the slide-in from
            // the outer anchors.
            HasDrawnLayers = false;
            foreach (Transform go in LeftSideLayer)
            {
                go.position = new Vector3(OuterLeft.position.x, go.position.y, go.position.z);
                go.GetComponent<Renderer>().enabled = false;
            }

            foreach (Transform go in RightSideLayer)
            {
                go.position = new Vector3(OuterRight.position.x, go.position.y, go.position.z);
                go.GetComponent<Renderer>().enabled = false;
            }


            backgroundLayer.GetComponent<Renderer>().enabled = false;

            brilevanHead.SetActive(false);
        }
    }
}
