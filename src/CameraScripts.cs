/*
 * Drives the main camera and forwards audio requests. PlayAudio and PlaySpecial route clips into
 * the AudioRelated component on AudioLink, while FixedUpdate follows focusedTransform, eases the
 * orthographic zoom and keeps the camera above a floor height. Following stops whenever either
 * OtherEnabled object is active.
 */
using UnityEngine;
public class CameraScripts : MonoBehaviour {
    public GlobalReferenceobject GRO;
    public PlayerStatHolder psh;
    public GameObject OtherEnabled, OtherEnabled2;
    public Transform AudioLink;
    AudioRelated mixer;
    public Transform focusedTransform;
    public int ZoomedInSize;
    public int ZoomedOutSizeAdditive;
    float ZoomSize;
    Vector2 ZoomVect;
    public Vector2 newZoom;
    Vector2 CameraZoom;
    public bool pitNearby;
    public bool Follow;
    // Use this for initialization
    void Start () {
        mixer = AudioLink.GetComponent<AudioRelated>();
        ZoomSize = 11f;
        ZoomVect = new Vector2(0f, 0f);
        newZoom = new Vector2(1f, 1f);
        Follow = true;
        psh = GRO.psh;

	}
	
	public void PlayAudio(AudioClip audio)
    {
        // Before Start finds the mixer, this overload drops the clip; PlaySpecial, CheckAudio and
        // the two-argument overload use mixer without this check.
        if (mixer != null)
        {
            mixer.audioQueue.Add(audio);
        }
        
    }

    public void PlaySpecial(AudioClip audio)
    {
        mixer.PlayAudioSeperate(audio);
    }

    public bool CheckAudio(AudioClip audio)
    {
        return mixer.CheckIfPlaying(audio);
    }

    public void PlayAudio(AudioClip audio, bool IsMusic)
    {
        if (IsMusic)
        {
            mixer.PlayMusic(audio);
        }
        else
        {
            mixer.audioQueue.Add(audio);
        }

    }

    void FixedUpdate () {
        // While either OtherEnabled object is active, the camera stays where it is, zoom included.
        if (!OtherEnabled.activeSelf && !OtherEnabled2.activeSelf)
        {
            if (psh.Health <= 0)
            {
                // The game-over flag is set here on every physics step while the player's health
                // is zero or below.
                GRO.gamepanel.DIE = true;
                focusedTransform.rotation = Quaternion.Euler(0f, 0f, 0f);
            }
            transform.position = Vector3.Lerp(transform.position, focusedTransform.transform.position, Time.deltaTime * 10f);
            if (pitNearby)
            {
                newZoom = new Vector2(ZoomedOutSizeAdditive, ZoomedOutSizeAdditive);
            }
            else
            {
                newZoom = new Vector2(0, 0);
            }
            // In FixedUpdate, Time.deltaTime is the fixed step, so the zoom offset moves a fixed
            // share toward its goal each step. With ZoomedInSize 10 and ZoomedOutSizeAdditive 5, a
            // nearby pit eases the size toward 15.
            ZoomVect = Vector2.Lerp(ZoomVect, newZoom, Time.deltaTime * 4f);
            CameraZoom = new Vector2(ZoomedInSize + ZoomVect.x, ZoomVect.y);
            ZoomSize = CameraZoom.x;
            Camera.main.orthographicSize = ZoomSize;

            if (GRO.pc.onSideBuilding)
            {
                transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x + 4f, 6, transform.position.z), Time.deltaTime * 10f);
            }

            // The floor is y 12 normally and y 6 on a side building, where the camera also drifts
            // right and toward y 6.
            if (transform.position.y <= 12f && !GRO.pc.onSideBuilding)
            {
                transform.position = new Vector3(transform.position.x, 12, transform.position.z);
            }
            else if (transform.position.y <= 6f && GRO.pc.onSideBuilding)
            {
                transform.position = new Vector3(transform.position.x, 6, transform.position.z);
            }
        }
    }
}
