/*
 * Draws a texture and colour either on a UITexture or on the renderer's material, reapplying both
 * every physics step after the overridable Processing hook, and can retire itself into a pool.
 */
using UnityEngine;

public class Sprite : MonoBehaviour {

	public Texture mainTexture;
	public Color mainColour;
	public bool SetAsUISprite;
	public bool DestroyAfter;
	public GlobalReferenceobject GRO;

	// Use this for initialization
	void Start () {
		// This sets the shared material, while SetTexture later writes to the renderer's
		// per-instance material.
		GetComponent<Renderer>().sharedMaterial.mainTexture = mainTexture;
	}
	
	public virtual void FixedUpdate () {
		Processing ();
		SetTexture ();
		SetColour ();
		if (DestroyAfter) {
			Delete();
				}
	}

	public virtual void Processing() {
	
	}

	public virtual void SetTexture(){
		if (SetAsUISprite) {
			GetComponent<UITexture> ().mainTexture = mainTexture;
				} else
			GetComponent<Renderer> ().material.mainTexture = mainTexture;
	}

	public virtual void SetColour(){
		if (SetAsUISprite) {
			GetComponent<UITexture> ().color = mainColour;
				} else
			GetComponent<Renderer> ().material.color = mainColour;
	}

	/// <summary>
	/// With no GRO assigned this does nothing, so a DestroyAfter sprite stays active.
	/// </summary>
	public virtual void Delete()
	{
				if (GRO != null) {
						gameObject.SetActive (false);	
						transform.parent = GRO.DestroyPool.transform;
				}
		}
}
