/*
 * Boots the example host and checks the title screen. The logo music is the first clip played and
 * the loop track is AmericanTruck. No active AssetsBlocker remains. A Menu loop added later plays
 * only once, at the sound manager's volume.
 */
using UnityEngine;
using Xunit;

public class BootTests : Play
{
	[Fact]
	public void HostBootsToTheTitleScreen()
	{
		Boot();
		Assert.Equal("Sounds/LogoMusic", AudioSource.Played[0]);
		string shown = Do("show");
		Assert.Contains("interface: TitleScreen", shown);
		Assert.True(ProjectReferences.allReferencesDone);
		Assert.Equal("AmericanTruck", ProjectReferences.SoundManagerRef.loopAudioSource.clip.name.Replace("Sounds/", ""));
		Assert.False(GameObject.Find("AssetsBlocker"));
		Do("wait 300");
		ProjectReferences.SoundManagerRef.AddLoopSound("Menu", false);
		Do("wait 100");
		Assert.Single(AudioSource.Played.FindAll(clip => clip == "Sounds/Menu"));
		Assert.Equal(SoundManager.managerSoundVolume, ProjectReferences.SoundManagerRef.loopAudioSource.volume);
	}
}
