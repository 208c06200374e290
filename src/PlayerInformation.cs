using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The saved player: coins, local high score and skills, kept as XML under the persistent data
/// path.
/// </summary>
[Serializable()]
[XmlRoot("PlayerInformation")]
public class PlayerInformation
{
	public int Coins;
	public int LocalHighScore;
	public bool PurchasedSomething;
	public PlayerCharacteristics playerSkills;

	static readonly XmlSerializer serializer = new XmlSerializer(typeof(PlayerInformation));

	public static string SavePath
	{
		get { return Path.Combine(Application.persistentDataPath, "PlayerInformation.xml"); }
	}

	/// <summary>
	/// For XmlSerializer.
	/// </summary>
	public PlayerInformation()
	{
	}

	/// <summary>
	/// Loads the saved player, or makes and saves a new one when asked to or when there is no
	/// readable save.
	/// </summary>
	public PlayerInformation(GlobalHolder gh)
	{
		if (!gh.createNewPlayer)
		{
			try
			{
				PlayerInformation saved;
				using (FileStream stream = new FileStream(SavePath, FileMode.Open))
				{
					saved = (PlayerInformation)serializer.Deserialize(stream);
				}
				Coins = saved.Coins;
				LocalHighScore = saved.LocalHighScore;
				PurchasedSomething = saved.PurchasedSomething;
				playerSkills = saved.playerSkills;
				return;
			}
			catch (Exception e)
			{
				Debug.Log("No saved player loaded, making a new one: " + e.Message);
			}
		}
		playerSkills = PlayerCharacteristics.NewPlayer();
		SavePlayerStats();
	}

	/// <summary>
	/// Writes the player to the save file; errors are left to the caller.
	/// </summary>
	public void SavePlayerStats()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		using (FileStream stream = new FileStream(SavePath, FileMode.Create))
		{
			serializer.Serialize(stream, this);
		}
	}
}
