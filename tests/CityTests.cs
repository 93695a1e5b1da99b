/*
 * Loads the city scene under different saved settings and commands, then checks the car's
 * followers, the mission trigger's waypoints, the controls, the hearts, the horn, the hospital,
 * the end menu fade, pausing and the car shader.
 */
using UnityEngine;
using Xunit;

public class CityTests : SceneTest {
	
	[Fact]
	public void LowQualityDeactivatesEveryListedObject () {
		// Each Load builds new Trees and Shadows objects, so the second run checks fresh objects
		// and not ones reactivated from the first run.
		PlayerPrefs.SetInt("qualityLow", 1);
		Load("04NewCityLow");
		Assert.False(Named("Trees").activeSelf || Named("Shadows").activeSelf);
		PlayerPrefs.SetInt("qualityLow", 0);
		Load("04NewCityLow");
		Assert.True(Named("Trees").activeSelf && Named("Shadows").activeSelf);
	}
	
	[Fact]
	public void GameFlowFollowsTheCarAndMovesTheTriggerThroughThreeWaypoints () {
		Load("04NewCityLow");
		Named("Car").transform.position = new Vector3(5f, 0f, 0f);
		// The arrow is placed 100 behind the first waypoint in x and z, so pointing at it gives a
		// yaw of atan2(100, 100) = 45°.
		Named("Arrow").transform.position = new Vector3(-97.6f, 0f, 97.4f);
		Run("enter MissionTrigger", "frames 1");
		Near(5f, 0f, 0f, Named("GameFlow").transform.position);
		Near(2.4f, 0f, 197.4f, Named("MissionTrigger").transform.position);
		Near(0f, 45f, 0f, Named("Arrow").transform.localEulerAngles);
		Run("enter MissionTrigger");
		Near(35f, 0f, 63f, Named("MissionTrigger").transform.position);
		// After four enters the trigger stays at the third waypoint and gameFlow reads 3. Once the
		// car is inactive, GameFlow and the arrow keep their last state.
		Run("enter MissionTrigger", "enter MissionTrigger");
		Near(68f, 0f, 4f, Named("MissionTrigger").transform.position);
		Assert.Equal(3, Named("GameFlow").GetComponent<GameFlow>().gameFlow);
		Run("active Car 0", "frames 1");
		Near(5f, 0f, 0f, Named("GameFlow").transform.position);
		Near(0f, 45f, 0f, Named("Arrow").transform.localEulerAngles);
	}
	
	[Fact]
	public void AnyControlOtherThanZeroHidesTheHornAndMovesThePedals () {
		// Control 1 disables the horn sprite and sets the pedal anchors and sizes. Control 0
		// leaves the widget defaults of absolute 0 and width 100.
		PlayerPrefs.SetInt("control", 1);
		Load("04NewCityLow");
		Assert.False(Sprite("btnHorn").enabled);
		UISprite gas = Sprite("gasPedal"), brake = Sprite("brakePedal");
		Assert.Equal(new float[] { 1f, -140f, 1f, -36f, 104, 227 }, new float[] { gas.leftAnchor.relative, gas.leftAnchor.absolute, gas.rightAnchor.relative, gas.rightAnchor.absolute, gas.width, gas.height });
		Assert.Equal(new float[] { 0f, 38f, 0f, 140f, 102, 128 }, new float[] { brake.leftAnchor.relative, brake.leftAnchor.absolute, brake.rightAnchor.relative, brake.rightAnchor.absolute, brake.width, brake.height });
		PlayerPrefs.SetInt("control", 0);
		Load("04NewCityLow");
		Assert.True(Sprite("btnHorn").enabled);
		Assert.Equal(new float[] { 0f, 100, 100 }, new float[] { Sprite("gasPedal").leftAnchor.absolute, Sprite("gasPedal").width, Sprite("brakePedal").width });
	}
	
	[Fact]
	public void HeartsAlternateOnAmbulanceMissionsOnly () {
		// Every 9 frames, which is 0.3 s, the hearts swap. Turning the ambulance flag off hides
		// both of them.
		Load("04NewCityLow", "ambulance 1", "frames 12");
		Assert.True(Sprite("bigHearth").enabled && !Sprite("smallHearth").enabled);
		Run("frames 9");
		Assert.True(Sprite("smallHearth").enabled && !Sprite("bigHearth").enabled);
		Run("frames 9");
		Assert.True(Sprite("bigHearth").enabled && !Sprite("smallHearth").enabled);
		Run("ambulance 0", "frames 12");
		Assert.False(Sprite("smallHearth").enabled || Sprite("bigHearth").enabled);
	}
	
	[Fact]
	public void TheHornPlaysAtMostOnceInTwoSeconds () {
		// The second click comes 50 frames (about 1.67 s) after the first and is silent. The third
		// comes 61 frames (about 2.03 s) after the first and plays.
		Load("04NewCityLow");
		Assert.Contains("Played horn", Run("click btnHorn"));
		Assert.DoesNotContain("Played horn", Run("frames 50", "click btnHorn"));
		Assert.Contains("Played horn", Run("frames 11", "click btnHorn"));
	}
	
	[Theory]
	[InlineData(1, true)]
	[InlineData(3, true)]
	[InlineData(8, true)]
	[InlineData(2, false)]
	[InlineData(10, false)]
	public void TheHospitalShowsOnLevelsOneThreeAndEight (int level, bool shown) {
		PlayerPrefs.SetInt("currentLevel", level);
		Load("04NewCityLow");
		Assert.Equal(shown, Named("HospitalBuilding").activeSelf);
	}
	
	[Fact]
	public void EndButtonsFadeInThreeSecondsAfterAnEndMenuShows () {
		string[] buttons = { "btnMainMenu", "btnSelectMission", "btnMainPlayAgain", "btnMainMenuEnd", "btnSelectMissionEnd", "btnMainPlayAgainEnd" };
		// Alpha stays 0 at 85 frames (about 2.83 s) after the menu shows, is partway at 105 frames
		// (3.5 s) and reaches 1 at 125 frames (about 4.17 s).
		Load("04NewCityLow", "frames 1", "active LevelEndMenu 1", "frames 85");
		Assert.All(buttons, b => Assert.Equal(0f, Sprite(b).alpha));
		Run("frames 20");
		Assert.All(buttons, b => Assert.InRange(Sprite(b).alpha, 0.1f, 0.9f));
		Run("frames 20");
		Assert.All(buttons, b => Assert.Equal(1f, Sprite(b).alpha));
	}
	
	[Fact]
	public void PauseMenuPausesAndResumesUnlessMuted () {
		// With sound 1 the audio is paused from load onward and stays paused through pause and
		// continue, and the time scale is 0 only while paused. Restart loads by the level index, 4
		// here, and the main menu button loads "00MainMenu". Both set the time scale back to 1 and
		// unpause the audio.
		PlayerPrefs.SetInt("sound", 1);
		Load("04NewCityLow");
		Assert.True(AudioListener.pause);
		Run("click btnPause");
		Assert.True(Named("PauseMenu").activeSelf && AudioListener.pause);
		Assert.Equal(0f, Time.timeScale);
		Run("click btnContinue");
		Assert.False(Named("PauseMenu").activeSelf);
		Assert.True(AudioListener.pause);
		Assert.Equal(1f, Time.timeScale);
		PlayerPrefs.SetInt("sound", 0);
		Run("click btnPause", "click btnContinue");
		Assert.False(AudioListener.pause);
		Application.loadedLevel = 4;
		Assert.Contains("Loaded level 4", Run("click btnPause", "click btnRestart"));
		Assert.False(AudioListener.pause);
		Assert.Equal(1f, Time.timeScale);
		Run("click btnPause", "click btnMainMenu");
		Assert.Equal("00MainMenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
	}
	
	[Theory]
	[InlineData("03Garage", "Reflective")]
	[InlineData("04NewCityLow", "Normal")]
	[InlineData("04NewCityLowPro", "Normal")]
	public void TheCarShaderFollowsTheScene (string scene, string shader) {
		Load(scene);
		Assert.Equal(shader, Named("Car").renderer.material.shader.name);
		Application.loadedLevelName = "LevelAnim";
		Named("Car").renderer.material.shader = null;
		Named("Car").SendMessage("Start");
		Assert.Null(Named("Car").renderer.material.shader);
	}
}
