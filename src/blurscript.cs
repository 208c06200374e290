/*
 * Forms one link in a chain of trailing after-images. Each Update, the link snaps to
 * linkedTransform. Every Threshold seconds it shows currentTexture and passes that texture and its
 * render flag to the TextureAfter link, so a texture moves about one link down the chain per
 * Threshold. It then tints itself from the learned skills, or red during rage mode.
 */
using UnityEngine;

public class blurscript : MonoBehaviour {

	public bool render;
	public Transform linkedTransform;

	public Transform TextureAfter;
	public Transform TextureBefore;

	public Transform RotateTransform;

	public Texture currentTexture;

	public float Timer;
	public float BehindTimer;

	public float BehindThreshold;
	public float Threshold;

	public float alpha;

	public Color newCol;

	// Use this for initialization
	void Start () {
		newCol = new Color (100, 100, 100, 255);
	}
	
	// Update is called once per frame
	void Update () {
		GlobalHolder gh = GameObject.FindGameObjectWithTag ("GLOBAL").GetComponent<GlobalHolder> ();
		// Later checks override earlier ones, so green beats blue, and blue beats orange, when
		// several skills are known.
		if (gh.playerInfo.playerSkills.orangeAttack.knows == true) {
			newCol = new Color(1,132/255f,0);
		}
		if (gh.playerInfo.playerSkills.blueAttack.knows == true) {
			newCol = new Color(0,0,255);
		}
		if (gh.playerInfo.playerSkills.greenAttack.knows == true) {
			newCol = new Color(0,255,0);
		}

						// A lerp factor of 1 returns the target, so this copies linkedTransform's
						// position exactly.
						transform.position = Vector3.Lerp (transform.position, linkedTransform.position, 1);

						Timer += Time.deltaTime;
						BehindTimer += Time.deltaTime;

						if (Timer > Threshold) {
							Timer = 0f;
								if (TextureAfter != null && currentTexture != null) {
										TextureAfter.GetComponent<blurscript> ().render = render;
										TextureAfter.GetComponent<blurscript> ().currentTexture = currentTexture;
								}
								GetComponent<Renderer> ().material.mainTexture = currentTexture;

							// Turns the image 180 degrees about Y and copies only
							// RotateTransform's Z rotation.
							transform.rotation = Quaternion.Euler(0,180,RotateTransform.rotation.eulerAngles.z);

				GetComponent<Renderer> ().enabled = render;

				// The red tint during rage mode overrides the skill colour, and alpha comes from
				// the field in both cases.
				if (GameObject.FindGameObjectWithTag ("BASH").GetComponent<RageModeBehaviour> ().IsInRageMode == true) {
					GetComponent<Renderer> ().material.color = new Color (1, 0, 0, alpha);
								} else {
					GetComponent<Renderer> ().material.color = new Color (newCol.r, newCol.g, newCol.b, alpha);
					
								}
						}
	


}
}
