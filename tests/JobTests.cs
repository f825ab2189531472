using UnityEngine;
using Xunit;

/// <summary>One short test a job of the plan, through InGameUI as the example joins it.</summary>
public class JobTests : SceneTest
{
	[Fact]
	public void LevelSetUpShowsTheLevelsCarGoodsParkingAndHidesTheExtras()
	{
		Load(5);
		Assert.True(On("parkingCARS[2]") && On("goodLevels[2]") && On("level3Parkings[0]") && On("Leveltexts[0]") && On("loading"));
		Assert.False(On("parkingCARS[0]"));
		Assert.Same(ui.level3Parkings, Scene.Find("Player").GetComponent<ParkingScriptPrisnor>().parkings);
		Assert.True(ui.startDiaanim.GetBool("Exit"));
		Assert.Equal(400f, ui.TotalGameTime);
		Assert.Equal(2, PlayerPrefs.GetInt("parking2"));
		Assert.Equal(100f, Camera.main.farClipPlane);
		Assert.True(Logged("ad: AdMob interstitial loaded"));
		Run("wait 0.2");
		Assert.True(On("UIExtras[0]"));
		Run("wait 0.2");
		Assert.False(On("UIExtras[0]"));
	}
}
