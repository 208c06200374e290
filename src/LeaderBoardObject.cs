using UnityEngine;

/// <summary>
/// One leaderboard row: name, score and, when a place label is set, the placement.
/// </summary>
public class LeaderBoardObject : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel scoreLabel;
    public UILabel placeLabel;

    /// <summary>
    /// The local high score row, shown when not logged in.
    /// </summary>
    public void setObject(int score)
    {
        nameLabel.text = "You";
        scoreLabel.text = score.ToString();
    }

    public void setObject(ProfileObject p)
    {
        nameLabel.text = p.FirstName.Split(' ')[0];
        scoreLabel.text = p.Score.ToString();
        if (placeLabel != null)
        {
            placeLabel.text = p.placement.ToString();
        }
    }
}
