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
	}
}
