/*
 * Checks that the music toggle mutes the Music source and writes the settings file into the test's
 * data folder, and that the reloaded Game scene reads the muted choice back.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AudioTests : GameTest
{
	static bool MusicMuted { get { return Get<AudioSource>("Music").mute; } }

	[Fact]
	public void MusicToggleMutesTheMusicAndTheChoiceIsKept()
	{
		Frames(1);
		Assert.False(MusicMuted);
		Run("press MusicToggle");
		Frames(1);
		Assert.True(MusicMuted);
		Assert.True(File.Exists(Path.Combine(DataFolder, "Setings.xml")));
		NoScriptErrors();
		Load(GameScene.Game);
		Assert.True(MusicMuted, "the setting is read back at the next start");
		Run("press MusicToggle");
		Frames(1);
		Assert.False(MusicMuted);
	}
}
