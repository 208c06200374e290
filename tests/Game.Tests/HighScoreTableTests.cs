/*
 * Posts scores to the high score table and waits for its continuations on the thread pool. Checks
 * that a refresh replaces the list, highest first, and that a refresh after cancel leaves it
 * empty.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

public class HighScoreTableTests : GameTest
{
	// The table's continuations run on the thread pool.
	static void WaitFor(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < 5000) Thread.Sleep(10);
		Assert.True(done(), "timed out");
	}

	[Fact]
	public void PostedScoresListHighestFirstOnRefreshAndNotAfterCancel()
	{
		HighScoreConnector table = Get<HighScoreConnector>("HighScores");
		table.PostHighScore("Ann", 300);
		WaitFor(() => table.HighScoreList.Count == 1); // a post refreshes the list
		table.PostHighScore("Bob", 900);
		WaitFor(() => table.HighScoreList.Count == 2 && table.HighScoreList[0].Name == "Bob");
		Run("press RefreshScores");
		// A fixed 200 ms pause gives the refresh time to finish before the list is read.
		Thread.Sleep(200);
		Assert.Equal(new[] { "Bob", "Ann" }, table.HighScoreList.ConvertAll(p => p.Name)); // replaced, not appended
		Assert.Equal(new[] { 900, 300 }, table.HighScoreList.ConvertAll(p => p.Score));

		table.HighScoreList.Clear();
		Run("press CancelScores");
		Run("press RefreshScores");
		Thread.Sleep(200);
		Assert.Empty(table.HighScoreList);
		NoScriptErrors();
	}
}
