using System;

/// <summary>
/// A skill bought with souls once the player's level is high enough. Public fields so the save
/// keeps them.
/// </summary>
[Serializable()]
public class BaseSkill
{
	public string name;
	public int soulCost;
	public int requiredLevel;
	public bool knows;

	public BaseSkill()
	{
	}

	public BaseSkill(string name, int soulCost, int requiredLevel)
	{
		this.name = name;
		this.soulCost = soulCost;
		this.requiredLevel = requiredLevel;
	}

	public bool MeetsRequirements(int souls, int level)
	{
		return souls >= soulCost && level >= requiredLevel;
	}
}
