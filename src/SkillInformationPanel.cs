using UnityEngine;

/// <summary>
/// Shows the skill picked on the skill grid and enables the buy button only when that skill can
/// be bought now.
/// </summary>
public class SkillInformationPanel : MonoBehaviour {

	public BaseSkill selectedSkill;
	public UILabel nameLabel;
	public UILabel costLabel;
	public BuySelectedSkill buyButton;

	public void SelectSkill(ref BaseSkill skill, bool meetsRequirements)
	{
		selectedSkill = skill;
		nameLabel.text = skill.name;
		costLabel.text = skill.soulCost.ToString();

		bool canBuy = meetsRequirements && !skill.knows;
		buyButton.GetComponent<UIButton>().isEnabled = canBuy;
		buyButton.GetComponent<UIImageButton>().isEnabled = canBuy;
	}
}
