/*
 * Checks the camera, garage and intro scripts by loading a scene, running frame counts and
 * asserting positions, angles, anchors and animation state. At 30 frames to one second, the frame
 * counts below turn into game seconds.
 */
using UnityEngine;
using Xunit;

public class CameraAndIntroTests : SceneTest {
	
	/// <summary>
	/// Gives the distance in the x–z plane and ignores height: from (3, 9, 4) to the origin it is
	/// 5.
	/// </summary>
	static float Flat (Vector3 a, Vector3 b) {
		return (float) System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.z - b.z) * (a.z - b.z));
	}
	
	[Fact]
	public void GameOverCameraCirclesTheCarWithTheGuyBesideIt () {
		PlayerPrefs.SetInt("qualityLow", 1);
		Load("GameOver", "frames 1");
		Camera cam = Named("Main Camera").camera;
		Assert.Equal(new float[] { 50f, 80f }, new float[] { cam.farClipPlane, cam.fieldOfView });
		Near(13f, 5f, 13f, cam.transform.position);
		Run("frames 2");
		Near(11f, 0f, 11f, Named("GameOverGuy").transform.position);
		Assert.Equal(WrapMode.Loop, Named("GameOverGuy").animation.wrapMode);
		Assert.True(Named("GameOverGuy").animation.IsPlaying("attack_hand"));
		Named("GameOverGuy").animation.clip = "other";
		Named("Car").transform.position = new Vector3(0f, 0f, 0f);
		Run("frames 30");
		Near(1f, 0f, 1f, Named("GameOverGuy").transform.position);
		Assert.Equal("other", Named("GameOverGuy").animation.clip);
		PlayerPrefs.SetInt("qualityLow", 0);
		Load("GameOver", "frames 46");
		cam = Named("Main Camera").camera;
		Assert.Equal(new float[] { 1000f, 60f }, new float[] { cam.farClipPlane, cam.fieldOfView });
		Assert.InRange(Flat(cam.transform.position, new Vector3(10f, 0f, 10f)), 4.2f, 4.3f);
		Assert.InRange(Flat(cam.transform.position, new Vector3(13f, 0f, 13f)), 1.4f, 1.6f);
		Assert.InRange(cam.transform.position.y, 4.99f, 5.01f);
	}
	
	[Fact]
	public void GarageCameraLooksAtTheCarAndCirclesUnlessHeld () {
		Load("03Garage", "frames 30");
		Transform t = Named("Main Camera").transform;
		Assert.InRange(Flat(t.position, new Vector3(0f, 2f, -6f)), 0.9f, 1.1f);
		Assert.InRange(Flat(t.position, new Vector3(0f, 0f, 0f)), 6f, 6.2f);
		Vector3 before = t.position;
		Named("Car").transform.position = before + new Vector3(5f, 0f, 0f);
		Run("hold", "frames 30");
		Near(before.x, before.y, before.z, t.position);
		Near(0f, 90f, 0f, t.localEulerAngles);
	}
	
	[Fact]
	public void GaragePlatformTurnsUnlessHeld () {
		// At rotateSpeed 30 the unheld 30 + 15 frames give 1.5 s × 30°/s = 45°, and the held 30
		// frames add nothing.
		Load("03Garage", "frames 30", "hold", "frames 30", "release", "frames 15");
		Near(0f, 45f, 0f, Named("Platform").transform.localEulerAngles);
	}
	
	[Fact]
	public void IntroCameraAnimationPlaysOnce () {
		Load("LevelAnim");
		Assert.Equal(WrapMode.Once, Named("Main Camera").animation.wrapMode);
	}
	
	[Theory]
	[InlineData(0, 3, "Car15")]
	[InlineData(0, 10, "Car15")]
	[InlineData(0, 5, "Car2")]
	[InlineData(1, 8, "ProCar16")]
	[InlineData(1, 10, "ProCar17")]
	[InlineData(1, 11, "ProCar18")]
	[InlineData(1, 12, "ProCar19")]
	[InlineData(1, 5, "ProCar2")]
	public void IntroMakesTheLevelsCar (int isPro, int level, string car) {
		PlayerPrefs.SetInt("isPro", isPro);
		PlayerPrefs.SetInt("currentLevel", level);
		PlayerPrefs.SetInt("selectedCar", 2);
		Load("LevelAnim");
		Near(0f, 0f, 5f, GameObject.Find(car + "(Clone)").transform.position);
	}
	
	[Fact]
	public void IntroLoopsTheManAndLoadsTheCityOnceAfterTenSeconds () {
		PlayerPrefs.SetInt("qualityLow", 1);
		Load("LevelAnim", "frames 290");
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		GameObject man = GameObject.Find("Man(Clone)");
		Near(2f, 0f, 5f, man.transform.position);
		Assert.True(man.animation.IsPlaying("idle1") && man.animation.wrapMode == WrapMode.Loop);
		Assert.Equal("LevelAnim", Application.loadedLevelName);
		Run("frames 20");
		Assert.Equal("04NewCityLow", Application.loadedLevelName);
		Application.loadedLevelName = "LevelAnim";
		Run("frames 30");
		Assert.Equal("LevelAnim", Application.loadedLevelName);
		PlayerPrefs.SetInt("isPro", 1);
		Load("LevelAnim", "frames 310");
		Assert.Equal("04NewCityLowPro", Application.loadedLevelName);
	}
	
	[Fact]
	public void NurseSlidesInThenTheTalkPanel () {
		Load("LevelAnim", "frames 10");
		UISprite nurse = Sprite("nurseSprite"), panel = Sprite("talkPanel");
		Assert.InRange(nurse.rightAnchor.absolute, 1121f, 1419f);
		Assert.Equal(0f, panel.topAnchor.absolute);
		Run("frames 18");
		Assert.InRange(panel.topAnchor.absolute, -1412f, -1136f);
		Run("frames 60");
		Assert.Equal(new float[] { -1f, 1152f, -1f, 1420f }, new float[] { nurse.leftAnchor.relative, nurse.leftAnchor.absolute, nurse.rightAnchor.relative, nurse.rightAnchor.absolute });
		Assert.Equal(new float[] { 2f, -1409f, 2f, -1135f }, new float[] { panel.bottomAnchor.relative, panel.bottomAnchor.absolute, panel.topAnchor.relative, panel.topAnchor.absolute });
	}
	
	[Fact]
	public void TrafficMovesAlongItsDirection () {
		// Traffic moves 3 per second along z in its direction. With moveDir set to 2 afterwards,
		// Traffic1 stays at z = 3.
		Load("LevelAnim", "frames 30");
		Near(0f, 0f, 3f, Named("Traffic1").transform.position);
		Near(0f, 0f, -3f, Named("Traffic2").transform.position);
		Named("Traffic1").GetComponent<LevelAnimMoveCars>().moveDir = 2;
		Run("frames 30");
		Near(0f, 0f, 3f, Named("Traffic1").transform.position);
	}
}
