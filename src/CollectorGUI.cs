/*
 * Holds the GUI textures, style and sound for on-screen pickups, and at Start caches the
 * PlayerStatHolder found on the object tagged "BASH".
 */
using Parse; 
using UnityEngine; 
 

public class CollectorGUI : MonoBehaviour
{
    #region Variables
	#region Textures
    public Texture bloodSplat;
	public Texture SoulCollectionTexture;

    #endregion Textures

	#region Global Variables
    public int DisplayCount;
    GUIScript gui;
    PlayerStatHolder playerStat;
    public AudioClip bloodSplatterClip;

	public GUIStyle guiRed;

    #endregion Global Variables 

 

    #endregion Variables

    void Start(){
		playerStat = GameObject.FindGameObjectWithTag("BASH").GetComponent<PlayerStatHolder>();
    }

	public void AddSoul(int amnt, Vector2 Pos)
    {
    

    }
 
 
    /// <summary>
    /// MageAI.Die calls this with an amount of 1 and a screen point whose y is already flipped to
    /// count from the top.
    /// </summary>
    public void AddScore(Vector2 Pos, int amnt){
    }

 

 

    public void AddHealth(int amnt, Vector2 Pos)
    {
	   
    }
    
    
}
