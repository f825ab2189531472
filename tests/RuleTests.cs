/*
 * Checks the edge cases that InGameUI's gameplay rests on, through the same Scene commands: input
 * before StartOk, a lower level beside a higher unlockLevel, a stage counter outside 1 to 3, spawn
 * placement, and taps on objects that are not shop items.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the gameplay rests on.</summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void NothingPausesOrEndsBeforeStartOk()
	{
		Load(3);
		// TimeRemaining keeps Text's empty default, so the clock was never written in those
		// frames.
		Run("BtnPause", "DiaDamaged", "wait 3");
		Assert.False(InGameUI.isGamePaused || InGameUI.isGameOver);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("", ui.TimeRemaining.text);
	}

	[Fact]
	public void UnlockedLevelNeverFalls()
	{
		Load(5);
		PlayerPrefs.SetInt("unlockLevel", 7);
		Run("StartOk", "DiaLogSuccess");
		Assert.Equal(7, PlayerPrefs.GetInt("unlockLevel"));
	}

	[Fact]
	public void SecondParkingWithAnyOtherCounterEndsTheLevelAndResetsIt()
	{
		Load(3);
		// Counter 4 is none of the staged values 1 to 3.
		Run("StartOk", "set counter 4", "secondParking");
		Assert.Equal(0, PlayerPrefs.GetInt("counter"));
		Assert.True(ui.sucessDiaAnim.GetBool("Exit") && InGameUI.isGameOver);
	}

	[Fact]
	public void SpawnLevelPlacesThePlayerWithItsTextAndData()
	{
		// Build without Begin lets the spawn point be moved before the level's Start reads it;
		// level 12 is expected to use index 9.
		Scene.Build(12);
		Scene.Find("spawns[9]").transform.position = new Vector3(1f, 2f, 3f);
		Engine.Begin();
		Transform player = Scene.Find("Player").transform;
		Assert.Equal(new Vector3(1f, 2f, 3f), player.position);
		Assert.Equal(-203.301f, player.localRotation.eulerAngles.y);
		Assert.True(On("Leveltexts[9]") && On("Levelsdata[9]"));
		Assert.False(On("loading") || On("Leveltexts[0]"));
		Assert.Equal(9, PlayerPrefs.GetInt("parking2"));
		Assert.Equal(380f, Scene.UI.TotalGameTime);
	}

	[Fact]
	public void TapOnNoShopItemPicksNothing()
	{
		Load(3);
		// The Player has a Collider but not the char3 tag, and a bare click taps empty ground;
		// neither is expected to pick anything.
		Run("StartOk", "pickGoods", "click Player", "click", "wait 1");
		Assert.True(On("Tap") && On("marketcamera"));
		Assert.False(On("listlevel1[0]"));
	}
}
