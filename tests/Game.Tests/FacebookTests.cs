/*
 * Checks the Facebook connector. Login swaps the login widgets and shows the profile picture, and
 * posted scores fill a friends board. A second player's start adds a second row, and a long list
 * shows eleven rows around the player.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class FacebookTests : GameTest
{
	static BrilevanBookConnector Book { get { return Get<BrilevanBookConnector>("GlobalVariable"); } }
	/// <summary>
	/// Reads one label, such as Name, Points or Place, from the given board row.
	/// </summary>
	static string Row(int i, string label) { return Find("LeaderboardPanel").transform.Find("Row" + i + "/" + label).GetComponent<UILabel>().text; }

	[Fact]
	public void LoginShowsThePictureAndTheFriendsBoardThenLogoutSwapsBack()
	{
		Run("press FacebookButton");
		Frames(2);
		Assert.True(FB.IsLoggedIn);
		Assert.NotNull(Find("FacebookLoggedIn"));
		Assert.Null(Find("FacebookLoggedOut"));
		Assert.Null(Find("FacebookPopup"));
		Assert.Same(Book.tex, Get<UITexture>("ProfilePicture").mainTexture);
		Assert.NotNull(Book.tex);
		Book.PostScore(4200); // as the game-over tally does
		Run("press LeaderboardButton");
		Assert.Equal("Player", Row(0, "Name"));
		Assert.Equal("4200", Row(0, "Points"));
		Assert.Equal("1", Row(0, "Place"));
		Assert.Null(Find("Row1"));
		Run("press FacebookButton");
		Frames(2);
		Assert.False(FB.IsLoggedIn);
		Assert.NotNull(Find("FacebookLoggedOut"));
		Assert.Null(Find("FacebookLoggedIn"));
		NoScriptErrors();
	}

	[Fact]
	public void ASecondPlayersStartShowsBothOnTheBoardOrderedByScore()
	{
		Run("press FacebookButton");
		Book.PostScore(4200);
		Environment.SetEnvironmentVariable("FB_USER_ID", "2");
		Environment.SetEnvironmentVariable("FB_USER_NAME", "Second");
		try
		{
			// The reset plus the user variables act as a second player while the test's data
			// folder stays the same. The variables are cleared in finally so later tests get the
			// default user.
			FB.Reset(); // a new start of the game, as another player
			Engine.Reset();
			GameScene.Install();
			Load(GameScene.Game);
			Run("press FacebookButton");
			Book.PostScore(5000);
			Run("press LeaderboardButton");
		}
		finally
		{
			Environment.SetEnvironmentVariable("FB_USER_ID", null);
			Environment.SetEnvironmentVariable("FB_USER_NAME", null);
		}
		// The board runs from the lowest score up, the places counting down to first.
		Assert.Equal("Player", Row(0, "Name"));
		Assert.Equal("4200", Row(0, "Points"));
		Assert.Equal("2", Row(0, "Place"));
		Assert.Equal("Second", Row(1, "Name"));
		Assert.Equal("5000", Row(1, "Points"));
		Assert.Equal("1", Row(1, "Place"));
		NoScriptErrors();
	}

	[Theory]
	[InlineData(2, 0)]   // near the top: the first eleven
	[InlineData(10, 5)]  // middle: five each side
	[InlineData(17, 9)]  // near the end: the last eleven
	public void BoardShowsElevenRowsAroundThePlayer(int mine, int first)
	{
		Run("press FacebookButton");
		List<ProfileObject> friends = new List<ProfileObject>();
		for (int i = 19; i >= 0; i--)
			friends.Add(new ProfileObject { UserID = "u" + i, FirstName = "P" + i + " Surname", Score = i * 10 });
		Book.TopHighSchore = friends;
		// The player is matched in the list only by user id.
		Book.me = new ProfileObject { UserID = "u" + mine };
		Run("press LeaderboardButton");
		// Rows run from the lowest score up. With first 5, row 0 is P5 at place 15 and row 10 is
		// P15 at place 5, so player P10 sits in row 5.
		for (int row = 0; row < 11; row++)
		{
			Assert.Equal("P" + (first + row), Row(row, "Name"));
			Assert.Equal((20 - first - row).ToString(), Row(row, "Place"));
		}
	}
}
