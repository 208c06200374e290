using System;

/// <summary>
/// Achievement and leaderboard ids for one social service.
/// </summary>
[Serializable]
public class SocialServicesAchievements
{
    public string LeaderboardId;
    public SocialServicesAchievementData[] _SingleAcheivements;
    public SocialServicesAchievementTier[] _Tiers;

    /// <summary>
    /// Returns the tier with exactly this name, or null.
    /// </summary>
    public SocialServicesAchievementTier GetTierByName(string name)
    {
        foreach (SocialServicesAchievementTier tier in _Tiers)
        {
            if (tier._Name == name)
            {
                return tier;
            }
        }
        return null;
    }
}
