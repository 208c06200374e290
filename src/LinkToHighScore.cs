using UnityEngine;

/// <summary>
/// Shows the player's local high score in this object's UILabel, refreshed every frame from the
/// GLOBAL-tagged holder.
/// </summary>
public class LinkToHighScore : MonoBehaviour {

    GlobalHolder gh;
    BrilevanBookConnector gbc;

    void Start()
    {
        gh = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>();

        gbc = gh.gameObject.GetComponent<BrilevanBookConnector>();
    }

    void Update()
    {
        GetComponent<UILabel>().text = gh.playerInfo.LocalHighScore.ToString();
    }
    
}
