using UnityEngine;

/// <summary>
/// Drives the in-game HUD each frame. It copies isActive into the slideIn flag of the attack, jump,
/// health and score buttons, and shows KillTransform according to showKill.
/// </summary>
public class GamePanel : MonoBehaviour {

    public bool isActive = true;
    public Transform AttackButton, JumpButton, KillTransform, HealthTransform, ScoreTransform;
    public bool DIE, isDead, showKill = false;
    float timer = 0;
	// Update is called once per frame
	void Update () {

        if (DIE)
        {
            timer += Time.deltaTime;
            // Two seconds after DIE is set, the panel turns inactive and isDead becomes true. The
            // timer is never reset, so this repeats every frame afterwards.
            if(timer > 2)
            {
                isActive = false;
                isDead = true;
            }
        }
        AttackButton.GetComponent<ButtonScript>().slideIn = isActive;
        JumpButton.GetComponent<ButtonScript>().slideIn = isActive;
        HealthTransform.GetComponent<ButtonScript>().slideIn = isActive;
        KillTransform.gameObject.SetActive(showKill);
        ScoreTransform.GetComponent<ButtonScript>().slideIn = isActive;
	}
}
