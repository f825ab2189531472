/*
 * Each test loads a level through Scene, drives it with the same commands the example reads, and
 * checks object activity, Animator flags, PlayerPrefs, log lines and the clock. Waits are counted
 * in 0.02-second frames, so "wait 0.2" runs ten frames, and timings are checked on either side of
 * a frame. Logged clears the log each time, so a later check of the log sees only lines written
 * since.
 */
using UnityEngine;
using Xunit;

/// <summary>One short test for each thing the in-game UI does, through InGameUI as the example joins it.</summary>
public class GameplayTests : SceneTest
{
	[Fact]
	public void LevelSetUpShowsTheLevelsCarGoodsParkingAndHidesTheExtras()
	{
		// Level 5 is expected to use index 2 of the car and goods arrays and to hand the Player's
		// ParkingScriptPrisnor the very level3Parkings array, as Assert.Same checks reference
		// identity.
		Load(5);
		Assert.True(On("parkingCARS[2]") && On("goodLevels[2]") && On("level3Parkings[0]") && On("Leveltexts[0]") && On("loading"));
		Assert.False(On("parkingCARS[0]"));
		Assert.Same(ui.level3Parkings, Scene.Find("Player").GetComponent<ParkingScriptPrisnor>().parkings);
		Assert.True(ui.startDiaanim.GetBool("Exit"));
		Assert.Equal(400f, ui.TotalGameTime);
		Assert.Equal(2, PlayerPrefs.GetInt("parking2"));
		Assert.Equal(100f, Camera.main.farClipPlane);
		Assert.True(Logged("ad: AdMob interstitial loaded"));
		// The extras are expected on after ten frames and off again by twenty.
		Run("wait 0.2");
		Assert.True(On("UIExtras[0]"));
		Run("wait 0.2");
		Assert.False(On("UIExtras[0]"));
	}

	[Fact]
	public void StartOkClosesTheDialogAndShowsTheCarCanvasAndExtras()
	{
		Load(3);
		Run("wait 1", "StartOk");
		Assert.True(ui.startDiaanim.GetBool("NoExit") && !ui.startDiaanim.GetBool("Exit"));
		Assert.True(ui.rcccan.GetComponent<Canvas>().enabled && On("UIExtras[0]") && InGameUI.isGameStart);
		Assert.False(On("loading"));
	}

	[Fact]
	public void ClockCountsDownInWholeSecondsThenTimeIsUp()
	{
		Load(3);
		// Wait rounds to frames, so 180.4 seconds leaves 119.6 on the clock, shown as 1:59, which
		// means the text drops part seconds; 119.6 more reaches 0:00 at 300.
		Run("StartOk", "wait 180.4");
		Assert.Equal("1:59", ui.TimeRemaining.text);
		Run("wait 119.6");
		Assert.Equal("0:00", ui.TimeRemaining.text);
		Assert.True(ui.timeupAnim.GetBool("Exit") && InGameUI.isGameOver);
		Assert.True(Logged("sound: failure"));
		// Time scale is expected to stay 1 for 1.9 seconds after time-up and be 0 by 2.1.
		Run("wait 1.9");
		Assert.Equal(1f, Time.timeScale);
		Run("wait 0.2");
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ScoreButtonsShowOnTheScoreText()
	{
		Load(3);
		Run("StartOk", "ParkScore", "ScorePlus", "ScorePlus", "ScoreMinus");
		Assert.Equal("1200", ui.LevelScore.text);
	}

	[Fact]
	public void CrashEndsTheRunOnce()
	{
		Load(3);
		Run("StartOk", "DiaDamaged");
		Assert.True(ui.damegedanim.GetBool("Exit") && InGameUI.isGameOver && !InGameUI.isGameStart);
		Assert.True(Logged("sound: failure"));
		// Logged cleared the log, so an empty log here shows that a second crash and a late
		// success write nothing once the run is over.
		Run("DiaDamaged", "DiaLogSuccess");
		Assert.Empty(Engine.Log);
		Assert.False(ui.sucessDiaAnim.GetBool("Exit"));
		Run("wait 2");
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void SuccessUnlocksTheLevelAndAddsTheScoreToTheEarnings()
	{
		Load(5);
		PlayerPrefs.SetInt("TotalEarning", 50);
		Run("StartOk", "ParkScore", "DiaLogSuccess");
		Assert.Equal(3, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal(1050, PlayerPrefs.GetInt("TotalEarning"));
		Assert.True(ui.sucessDiaAnim.GetBool("Exit") && InGameUI.isGameOver);
		Assert.True(Logged("sound: success"));
	}

	[Fact]
	public void PauseFreezesAfterTwoSecondsAndResumeRestoresAndCancelsTheFreeze()
	{
		Load(3);
		Run("StartOk", "BtnPause");
		Assert.True(ui.Pauseanim.GetBool("Exit") && InGameUI.isGamePaused);
		Assert.True(Logged("ad: Chartboost"));
		// The pause freeze is expected only after two seconds; 2.1 seconds is 105 frames, just
		// past it.
		Run("wait 2.1");
		Assert.Equal(0f, Time.timeScale);
		Run("BtnResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(ui.Pauseanim.GetBool("NoExit") && InGameUI.isGameStart && !InGameUI.isGamePaused);
		// Resuming after one second must drop the pending freeze, so the time scale is still 1
		// three seconds later.
		Run("BtnPause", "wait 1", "BtnResume", "wait 3");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("4:56", ui.TimeRemaining.text);
	}

	[Fact]
	public void LeavingButtonsStoreTheMenuAndLoadSceneFour()
	{
		Load(3);
		foreach (var button in new[] { ("BtnRestart", 2), ("BtnMenu", 1), ("BtnLevels", 3), ("BtnNext", 3) })
		{
			// Setting the time scale to 0 first makes each button show that it restores 1 before
			// loading scene 4.
			Time.timeScale = 0f;
			Run(button.Item1);
			Assert.Equal(button.Item2, PlayerPrefs.GetInt("main_menu"));
			Assert.Equal(1f, Time.timeScale);
			Assert.True(Logged("load scene 4"));
		}
	}

	[Fact]
	public void ShopPickingFramesTheItemAndTheTapTicksTheList()
	{
		Load(5);
		Run("StartOk", "pickGoods");
		Camera shop = ui.parkingcameras[0];
		Assert.Equal(new Vector3(386.18f, 149.07f, -667.7f), shop.transform.localPosition);
		Assert.Equal(5f, shop.depth);
		Assert.True(On("marketcamera") && On("Tap"));
		// The Player is made kinematic so the tap can be seen to free it.
		Scene.Find("Player").GetComponent<Rigidbody>().isKinematic = true;
		// item3 is one of the eight Collider objects tagged char3 that Scene.Build makes.
		Run("click item3");
		Assert.True(On("listlevel3[0]"));
		Assert.False(On("item3") || On("Tap") || Scene.Find("Player").GetComponent<Rigidbody>().isKinematic);
		Assert.True(ui.rcccan.GetComponent<Canvas>().enabled);
		// The shop camera's object stays on through 18 frames after the tap and is off by the
		// 19th, with its depth back to 0.
		Run("wait 0.36");
		Assert.True(On("marketcamera"));
		Run("wait 0.02");
		Assert.False(On("marketcamera"));
		Assert.Equal(0f, shop.depth);
	}

	[Fact]
	public void ListDoneShowsTheGirlCameraThenSuccess()
	{
		Load(3);
		Run("StartOk", "ListOFF");
		Assert.False(On("AllList"));
		Assert.True(On("girlcamera"));
		// Success is expected between 1.1 and 1.3 seconds after ListOFF.
		Run("wait 1.1");
		Assert.False(InGameUI.isGameOver);
		Run("wait 0.2");
		Assert.True(ui.sucessDiaAnim.GetBool("Exit"));
	}

	[Fact]
	public void MultiStageLevelMovesThroughCounterOneTwoAndThree()
	{
		Load(5);
		// Setting counter by hand stands for earlier stages; the Assert.Null works because
		// Object.Destroy removes parkingCARS[3] from Engine.Objects, where On would throw.
		Run("StartOk", "set counter 1", "secondParking");
		Assert.True(On("Levelsdata[5]") && On("Leveltexts[2]") && On("parkingCARS[0]"));
		Assert.Null(Scene.Find("parkingCARS[3]"));
		Assert.Equal(2, PlayerPrefs.GetInt("parking3"));
		Run("wait 0.3");
		Assert.True(On("charactervele") && On("charactercamera"));
		Run("veleMove2");
		Assert.False(On("charactercamera"));
		Assert.True(ui.startDiaanim.GetBool("Exit"));
		Run("set counter 2", "secondParking");
		Assert.True(On("Levelsdata[6]") && On("parkingCARS[1]"));
		Assert.Null(Scene.Find("parkingCARS[0]"));
		Assert.Equal(2, PlayerPrefs.GetInt("parking4"));
		Run("set counter 3", "secondParking");
		Assert.Equal(2, PlayerPrefs.GetInt("parking5"));
		Assert.True(ui.sucessDiaAnim.GetBool("Exit"));
	}

	[Fact]
	public void ParkingObjectiveClosesThePrompt()
	{
		Load(3);
		Run("StartOk", "obj", "ParkingObjective");
		Assert.True(ui.startDiaanim.GetBool("NoExit"));
		Assert.False(ui.startDiaanim.GetBool("Exit"));
	}

	[Fact]
	public void AdsAlternateAcrossSceneLoads()
	{
		Load(3);
		// GameManager.Instance is static and outlives every test and scene load, so adcount is
		// reset to fix which network comes first.
		GameManager.Instance.adcount = 0;
		Run("StartOk", "DiaDamaged");
		Assert.True(Logged("ad: Chartboost"));
		// The reload builds a fresh scene while adcount carries over, so the next crash is
		// expected to show the other network.
		Run("wait 2", "load 3", "StartOk", "DiaDamaged");
		Assert.True(Logged("ad: Unity Ads"));
	}

	[Fact]
	public void HornSoundsEveryFifteenSeconds()
	{
		Load(3);
		// 14.9 seconds is 745 frames, short of 15, and 0.2 more passes it; the last wait checks
		// the horn repeats.
		Run("wait 14.9");
		Assert.False(Logged("sound: horn"));
		Run("wait 0.2");
		Assert.True(Logged("sound: horn"));
		Run("wait 15");
		Assert.True(Logged("sound: horn"));
	}
}
