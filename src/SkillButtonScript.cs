/*
 * Shows one skill button's state and forwards presses to the skill information panel.
 * UpdateGraphics maps AssignedSkillNumber to one of the player's skills and then picks a look. A
 * known skill gets the hover sprite at full colour, and unmet requirements give the disabled
 * sprite dimmed to 0.3 grey. Otherwise the button gets the normal sprite captured in Start.
 * UpdateAllGraphics re-runs this on every SkillButtonScript in the scene.
 */
using UnityEngine;
using System.Xml.Serialization;

public class SkillButtonScript : MonoBehaviour {

    GlobalHolder gh;
    public PlayerInformation pi;
    public PlayerCharacteristics psh;
    public BaseSkill AssignedSkill;

    public int AssignedSkillNumber;

    public UIButton linkedColorButton;

    string normalSprite;
	// Use this for initialization
	public void Start () {
        // The original normalSprite is captured before UpdateGraphics overwrites it, so a button
        // whose requirements become met can get it back.
        normalSprite = GetComponent<UIImageButton>().normalSprite;
        gh = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>();
        UpdateGraphics();
	}

    public void UpdateGraphics()
    {
        pi = gh.playerInfo;
        // Numbering is 1-based: AssignedSkillNumber 3 gives case 2, orangeAttack. A number outside
        // 1 to 11 leaves AssignedSkill as it was.
        switch (AssignedSkillNumber - 1)
        {
            case 0: AssignedSkill = pi.playerSkills.wingBlock;
                break;
            case 1: AssignedSkill = pi.playerSkills.chainAttackx4;
                break;
            case 2: AssignedSkill = pi.playerSkills.orangeAttack;
                break;
            case 3: AssignedSkill = pi.playerSkills.swoopAttack;
                break;
            case 4: AssignedSkill = pi.playerSkills.chainAttackx5;
                break;
            case 5: AssignedSkill = pi.playerSkills.glide;
                break;
            case 6: AssignedSkill = pi.playerSkills.blueAttack;
                break;
            case 7: AssignedSkill = pi.playerSkills.fireBreathCombo;
                break;
            case 8: AssignedSkill = pi.playerSkills.superStomp;
                break;
            case 9: AssignedSkill = pi.playerSkills.glideFireBreath;
                break;
            case 10: AssignedSkill = pi.playerSkills.greenAttack;
               break;
        }

        // Being known is checked before requirements, so a learned skill stays highlighted even
        // when souls fall below its cost.
        if (AssignedSkill.knows)
        {
            GetComponent<UIImageButton>().normalSprite = GetComponent<UIImageButton>().hoverSprite;

            // The first child's UISprite is set to the same sprite, keeping it in step with the
            // button's normalSprite.
            gameObject.transform.GetChild(0).GetComponent<UISprite>().spriteName = GetComponent<UIImageButton>().hoverSprite;
            GetComponent<UIImageButton>().target.color = new Color(1, 1, 1, 1);
        }
        else if (!AssignedSkill.MeetsRequirements(pi.playerSkills.SoulsAcquired, pi.playerSkills.LevelAt()))
        {
            GetComponent<UIImageButton>().normalSprite = GetComponent<UIImageButton>().disabledSprite;

            gameObject.transform.GetChild(0).GetComponent<UISprite>().spriteName = GetComponent<UIImageButton>().disabledSprite;
            GetComponent<UIImageButton>().target.color = new Color(0.3f, 0.3f, 0.3f, 1);
        }
        else
        {
			
            GetComponent<UIImageButton>().normalSprite = normalSprite;

            gameObject.transform.GetChild(0).GetComponent<UISprite>().spriteName = normalSprite;
            GetComponent<UIImageButton>().target.color = new Color(1, 1, 1, 1);
        }
    }

    public static void UpdateAllGraphics()
    {
        SkillButtonScript[] sbs = (SkillButtonScript[])FindObjectsOfType(typeof(SkillButtonScript));
        foreach (var sb in sbs)
            sb.UpdateGraphics();
        
    }

    void SetSkill(ref BaseSkill skill)
    {
        AssignedSkill = skill;
    }

    void OnPress(bool isDown)
    {
        if (isDown)
        {
            Debug.Log("SkillButtonScript.OnPress.MeetsRequirements " + pi.playerSkills.SoulsAcquired + " : " + pi.playerSkills.levelAt);
            // The panel is found by the SkillInfo tag on each press. It receives the skill by
            // reference along with whether its requirements are met.
            GameObject.FindGameObjectWithTag("SkillInfo").GetComponent<SkillInformationPanel>().SelectSkill(ref AssignedSkill,
                AssignedSkill.MeetsRequirements(pi.playerSkills.SoulsAcquired, pi.playerSkills.levelAt));
        }
    }
}
