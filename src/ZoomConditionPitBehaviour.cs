/*
 * Each frame, raises the camera's pitNearby flag when the camera's x is within 50 units of any
 * recorded gap and the player is not on a side building, and clears it otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using System.Security.Cryptography;
public class ZoomConditionPitBehaviour : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances; SpriteScript adds and removes building positions here.
    /// </summary>
    public static List<float> gaps = new List<float>();
    public int radiusDetection;
    public bool IsIn;
    CameraScripts mCameraScripts;
    PlayerControls pc;
    GameObject player;
    public bool follow = true;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("BASH");
        mCameraScripts = Camera.main.GetComponent<CameraScripts>();
        pc = player.GetComponent<PlayerControls>();
    }

    // Update is called once per frame
    void Update()
    {

        var headGapDistance = mCameraScripts.transform.position.x;
        lock (gaps)
        {
            mCameraScripts.pitNearby = false;

            for (int i = 0; i < gaps.Count; i++)
            {
                if (Mathf.Abs(headGapDistance - gaps[i]) < 50 && !pc.onSideBuilding)
                {
                    mCameraScripts.pitNearby = true;
                }
            }
        }
    }
}
