/*
 * Puts the player back into play after death in two steps. SetUp resets physics and facing,
 * reattaches the camera, moves the player near the closest SpawnPoint-tagged object and starts the
 * revive animation. Respawn then clears rage mode, refills health and re-enables the controls and
 * the in-game panel.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class Respawner : MonoBehaviour {
    public GameObject SpawnPoint;
    public GameObject CameraHolder;
    Vector3 camHolderPos;
    public GameObject inGamePanel;
    public GameObject DeathPanel;
    void Awake()
    {
        // The camera holder's starting local position is cached here so that SetUp can put it
        // back.
        camHolderPos = CameraHolder.transform.localPosition;
    }
    public void SetUp()
    {
        Debug.Log("Set Up!");
        transform.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
        // The transform and PlayerControls.Rot are both set to 180 degrees about Y, so the
        // controller's stored rotation matches the transform.
        transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
        transform.GetComponent<PlayerControls>().Rot = Quaternion.Euler(new Vector3(0, 180, 0));
        CameraHolder.GetComponent<cameraDropoff>().ReAttach();
        Vector3 spawnPosition = new Vector3(0,0,0);
        // With no SpawnPoint-tagged objects, spawnPosition stays at zero and the player lands at (-5,-1,0).
        float nearest = float.MaxValue;
        GameObject[]  spawnPoints = GameObject.FindGameObjectsWithTag("SpawnPoint");
        for(int i = 0; i <spawnPoints.Length; i++)
        {
            if(Vector3.Distance(transform.position,spawnPoints[i].transform.position) < nearest)
            {
                nearest = Vector3.Distance(transform.position, spawnPoints[i].transform.position);
                // Only x and y come from the spawn point; z keeps the player's current depth. A
                // point at (10,2,7) with the player at z 3 gives (10,2,3), and the offset below
                // then places the player at (5,1,3).
                spawnPosition = new Vector3(spawnPoints[i].transform.position.x, spawnPoints[i].transform.position.y, transform.position.z);
            }
        }
        transform.position = spawnPosition+ new Vector3(-5,-1,0);
        DeathPanel.SetActive(false);
        GetComponent<DeathCinematic>().enabled = false;
        Camera.main.GetComponent<GrayscaleEffect>().range = 0;
        transform.GetComponent<AnimatedTexture>().Reviving = true;
        transform.GetComponent<AnimatedTexture>().enabled = true;
        transform.GetComponent<AnimatedTexture>().state = "Idle";
        Camera.main.GetComponent<CameraScripts>().Follow = true;
        CameraHolder.transform.localPosition = camHolderPos;
    }
    public void Respawn()
    {
        // All steps share one try block, so the first exception skips every later step and is only
        // logged.
        try
        {
            Debug.Log("Respawn!");
            transform.GetComponent<AnimatedTexture>().Reviving = false;
            GetComponent<RageModeBehaviour>().IsInRageMode = false;
            GetComponent<RageModeBehaviour>().RageTimerAt = 0;
            GetComponent<PlayerControls>().enabled = true;
            GetComponent<PlayerControls>().onSideBuilding = false;
            GetComponent<PlayerControls>().takeDamage(0);
            GetComponent<AnimatedTexture>().state = "Jump";
            GetComponent<PlayerStatHolder>().enabled = true;
            GetComponent<PlayerStatHolder>().Health = GetComponent<PlayerStatHolder>().MaxHealth;
            GetComponent<AnimatedTexture>().enabled = true;
            inGamePanel.SetActive(true);
            inGamePanel.GetComponent<GamePanel>().isDead = false;
            inGamePanel.GetComponent<GamePanel>().DIE = false;
            inGamePanel.GetComponent<GamePanel>().isActive = false;
            Camera.main.GetComponent<CameraScripts>().Follow = true;
            Camera.main.GetComponent<GUIScript>().enabled = true;
            DeathPanel.SetActive(false);
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }
}
