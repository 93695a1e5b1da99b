using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh engine state and loads its scene through the example, as the game
// joins the scripts; the scene's objects are put away after.
public class SceneTest : System.IDisposable {
	
	public SceneTest () {
		foreach(string key in new string[] { "qualityLow", "control", "isPro", "currentLevel", "selectedCar", "sound", "disableAds" }){
			PlayerPrefs.SetInt(key, 0);
		}
		PlayerPrefs.SetString("assetString", "English");
		PlayerPrefs.SetString("username", "");
		QualitySettings.SetQualityLevel(5);
		Time.timeScale = 1f;
		AudioListener.pause = false;
		Input.held[0] = false;
		MissionSystem.isAmbulance = false;
		LevelSelectControl.currentMission = 0;
	}
	
	public void Dispose () {
		foreach(GameObject g in Object.FindObjectsOfType(typeof(GameObject))){
			g.SetActive(false);
		}
	}
	
	// Loads the scene anew and runs the example's commands; gives what was printed.
	protected string Load (string scene, params string[] commands) {
		Dispose();
		return Capture(() => Program.Load(scene)) + Run(commands);
	}
	
	protected static string Run (params string[] commands) {
		return Capture(() => { foreach(string command in commands) Program.Run(command); });
	}
	
	static string Capture (System.Action action) {
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		try {
			action();
		} finally {
			System.Console.SetOut(console);
		}
		return output.ToString();
	}
	
	protected static GameObject Named (string name) {
		return Program.Named(name);
	}
	
	protected static string Text (string name) {
		return Named(name).GetComponent<UILabel>().text;
	}
	
	// Each label's name is followed by the text that it must show.
	protected static void Labels (params string[] expected) {
		for(int i = 0; i < expected.Length; i += 2){
			Assert.Equal(expected[i + 1], Text(expected[i]));
		}
	}
	
	protected static UISprite Sprite (string name) {
		return Named(name).GetComponent<UISprite>();
	}
	
	protected static void Near (float x, float y, float z, Vector3 actual) {
		Assert.True(System.Math.Abs(x - actual.x) + System.Math.Abs(y - actual.y) + System.Math.Abs(z - actual.z) < 0.05f, actual.x + ", " + actual.y + ", " + actual.z);
	}
}
