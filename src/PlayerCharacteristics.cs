using System;

/// <summary>
/// The player's skills, power-ups, souls and account flags. The parameterless constructor leaves
/// everything empty so a loaded save keeps only what it holds; NewPlayer sets up a fresh player.
/// </summary>
[Serializable()]
public class PlayerCharacteristics
{
	public BaseSkill wingBlock;
	public BaseSkill chainAttackx4;
	public BaseSkill orangeAttack;
	public BaseSkill swoopAttack;
	public BaseSkill chainAttackx5;
	public BaseSkill glide;
	public BaseSkill blueAttack;
	public BaseSkill fireBreathCombo;
	public BaseSkill superStomp;
	public BaseSkill glideFireBreath;
	public BaseSkill greenAttack;

	public StoneSkin stoneSkin;
	public SuperFlight superFlight;
	public SoulDoubleUp soulDoubleUp;
	public SoulAttract soulAttract;

	public int SoulsAcquired;
	public int levelAt;
	public bool HasAds;
	public bool UnlimitedCredits;
	public int Credits;

	public PlayerCharacteristics()
	{
	}

	/// <summary>
	/// The game's tuning: skills come in tiers of three (the last has two) needing levels 1 to 4,
	/// with soul costs rising per tier; power-ups cost coins.
	/// </summary>
	public static PlayerCharacteristics NewPlayer()
	{
		PlayerCharacteristics p = new PlayerCharacteristics();
		p.wingBlock = new BaseSkill("Wing Block", 50, 1);
		p.chainAttackx4 = new BaseSkill("Chain Attack x 4", 50, 1);
		p.orangeAttack = new BaseSkill("Orange Attack", 50, 1);
		p.swoopAttack = new BaseSkill("Flying Swoop Attack", 150, 2);
		p.chainAttackx5 = new BaseSkill("Chain Attack x 5", 150, 2);
		p.glide = new BaseSkill("Glide", 150, 2);
		p.blueAttack = new BaseSkill("Blue Attack", 400, 3);
		p.fireBreathCombo = new BaseSkill("Chain Attack Combo Special", 400, 3);
		p.superStomp = new BaseSkill("Super Stomp", 400, 3);
		p.glideFireBreath = new BaseSkill("Glide Firebreath", 1000, 4);
		p.greenAttack = new BaseSkill("Green Attack", 1000, 4);

		p.stoneSkin = new StoneSkin("Stone Skin", 100, 0);
		p.superFlight = new SuperFlight("Super Flight", 100, 0);
		p.soulDoubleUp = new SoulDoubleUp("Soul Double Up", 150, 0);
		p.soulAttract = new SoulAttract("Soul Attract", 50, 0);

		p.HasAds = true;
		p.Credits = 5;
		p.levelAt = 1;
		return p;
	}

	/// <summary>
	/// The skills in unlock order, wingBlock first.
	/// </summary>
	public BaseSkill[] AllSkills()
	{
		return new BaseSkill[] { wingBlock, chainAttackx4, orangeAttack, swoopAttack, chainAttackx5, glide,
			blueAttack, fireBreathCombo, superStomp, glideFireBreath, greenAttack };
	}

	public int KnownCount()
	{
		int known = 0;
		foreach (BaseSkill skill in AllSkills())
		{
			if (skill.knows)
				known++;
		}
		return known;
	}

	/// <summary>
	/// Level 1 to 4: one level per three skills known (the game's tuning).
	/// </summary>
	public int LevelAt()
	{
		return Math.Min(4, 1 + KnownCount() / 3);
	}

	public void CheckLevelUp()
	{
		levelAt = LevelAt();
	}

	public bool knowsAll()
	{
		return KnownCount() == AllSkills().Length;
	}

	/// <summary>
	/// True when some unknown skill can be bought now with the souls and level held.
	/// </summary>
	public bool CanGetAbility()
	{
		int level = LevelAt();
		foreach (BaseSkill skill in AllSkills())
		{
			if (!skill.knows && skill.MeetsRequirements(SoulsAcquired, level))
				return true;
		}
		return false;
	}
}
