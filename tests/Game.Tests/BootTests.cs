using UnityEngine;
using Xunit;

public class BootTests : Play
{
	[Fact]
	public void HostBootsToTheTitleScreen()
	{
		Boot();
		string shown = Do("show");
		Assert.Contains("interface: TitleScreen", shown);
		Assert.True(ProjectReferences.allReferencesDone);
		Assert.Equal("AmericanTruck", ProjectReferences.SoundManagerRef.loopAudioSource.clip.name.Replace("Sounds/", ""));
		Assert.False(GameObject.Find("AssetsBlocker"));
	}
}
