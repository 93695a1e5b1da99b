// The start: a console host that plays the Unity engine's and a scene's part for the scripts in
// src/. It builds a scene's objects with the scripts attached, sends Start, then runs the commands
// read from standard input, one a line.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Program {
	
	/// <summary>
	/// Holds the objects made through Make, which is what Named searches; Load starts a fresh list.
	/// Objects built with new GameObject directly, such as the prefabs and the intro's Man, are not
	/// in it, so Named cannot find them.
	/// </summary>
	static List<GameObject> scene = new List<GameObject>();
	
	static void Main (string[] args) {
		
		if(args.Length == 0){
			System.Console.WriteLine("usage: dotnet run --project example -- SCENE [key=value ...] < commands");
			return;
		}
		
		// Arguments after the scene name are key=value pairs saved before the scene loads, so
		// Start already sees them: "qualityLow=1" parses as an int and goes to SetInt, while
		// "assetString=Turkish" does not and goes to SetString.
		for(int i = 1; i < args.Length; i++){
			string[] pair = args[i].Split('=', 2);
			int number;
			if(int.TryParse(pair[1], out number)){
				PlayerPrefs.SetInt(pair[0], number);
			}else{
				PlayerPrefs.SetString(pair[0], pair[1]);
			}
		}
		
		// The scene is loaded and sent Start before the first command line is read, so commands
		// act on a started scene.
		Load(args[0]);
		
		string line;
		while((line = System.Console.ReadLine()) != null){
			Run(line);
		}
	}
	
	public static void Load (string name) {
		
		// The level name is set before any script runs because scripts may read it in Start. With
		// a frame step of 1/30 s, 30 Update rounds make one second of game time at time scale 1.
		Application.loadedLevelName = name;
		Time.frameStep = 1f / 30f;
		scene = new List<GameObject>();
		
		// Every scene gets this camera, tagged so Camera.main finds it. The branches below that
		// Add to "Main Camera" put their script on this same object. An unknown scene name gets
		// only the camera.
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 2f, -6f);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Animation>();
		
		if(name == "LevelSelect"){
			Script<LevelSelectLanguage>("LevelSelectLanguage");
			Script<FreeMoneyControl>("FreeMoneyControl");
			Add<AdmobAndVungleControl>("AdmobAndVungleControl");
			Script<FBLikeButtonControl>("btnFbLike");
		}
		else if(name == "03Garage"){
			Script<GarageLanguage>("GarageLanguage");
			Add<GaragePlatformControl>("Platform").rotateSpeed = 30;
			Add<GarageCamControl>("Main Camera").lookAtObject = Car();
			GarageCarLightControl lights = Add<GarageCarLightControl>("GarageCarLightControl");
			lights.frontLightLeft = Add<Light>("FrontLightLeft");
			lights.frontLightRight = Add<Light>("FrontLightRight");
		}
		else if(name == "LevelAnim"){
			Add<LevelAnimCamControl>("Main Camera");
			LevelAnimControl intro = Add<LevelAnimControl>("LevelAnimControl");
			// Copies named with their index: Car0 to Car15 and ProCar0 to ProCar19, all inactive.
			intro.carObject = Prefabs("Car", 16);
			intro.carObjectPro = Prefabs("ProCar", 20);
			intro.manObject = new GameObject("Man");
			intro.manObject.AddComponent<Animation>();
			intro.manObject.SetActive(false);
			intro.carPosition = Make("CarPosition");
			intro.carPosition.transform.position = new Vector3(0f, 0f, 5f);
			intro.manPosition = Make("ManPosition");
			intro.manPosition.transform.position = new Vector3(2f, 0f, 5f);
			Script<LevelAnimHelperAnimationControl>("LevelAnimHelperAnimationControl");
			Add<LevelAnimMoveCars>("Traffic1").moveDir = 1;
			Add<LevelAnimMoveCars>("Traffic2").moveDir = -1;
		}
		else if(name == "04NewCityLow" || name == "04NewCityLowPro"){
			GameObject car = Car();
			car.tag = "car";
			GameFlow flow = Add<GameFlow>("GameFlow");
			// The MissionTrigger object holds a Collider, and that Collider is what the enter
			// command passes to OnTriggerEnter.
			flow.missionTrigger = Add<Collider>("MissionTrigger").gameObject;
			flow.missionTrigger.transform.position = new Vector3(0f, 0f, 50f);
			flow.arrow = Make("Arrow");
			Script<GameUIControl>("GameUIControl").target = car;
			Add<HornControl>("btnHorn").horn = new AudioClip { name = "horn" };
			GameObject pauseMenu = Make("PauseMenu");
			// Each of the four pause buttons gets its own PauseMenuControl, and all of them point
			// at the same PauseMenu object.
			foreach(string button in new string[] { "btnPause", "btnContinue", "btnRestart", "btnMainMenu" }){
				Add<PauseMenuControl>(button).pauseMenu = pauseMenu;
			}
			Script<GamePlayLanguage>("GamePlayLanguage");
			Script<HearthSpriteControl>("HearthSpriteControl");
			MissionFailedControl failed = Script<MissionFailedControl>("MissionFailedControl");
			failed.missionFailMenu = Make("MissionFailMenu");
			failed.levelEndMenu = Make("LevelEndMenu");
			Add<LevelHelperControl>("LevelHelperControl").hospitalBuilding = Make("HospitalBuilding");
			Add<DisableObjectIfLow>("DisableObjectIfLow").objectsToDisable = new GameObject[] { Make("Trees"), Make("Shadows") };
			Add<LambTriggerControl>("Lamb");
			// These are hidden after the whole scene is built but before Start is sent. Send skips
			// inactive objects, so their scripts get no Start here.
			foreach(string hidden in new string[] { "PauseMenu", "MissionFailMenu", "LevelEndMenu", "HospitalBuilding" }){
				Named(hidden).SetActive(false);
			}
		}
		else if(name == "GameOver"){
			GameOverCameraControl orbit = Add<GameOverCameraControl>("Main Camera");
			orbit.adjustX = 1f;
			orbit.adjustZ = 1f;
			GameObject car = Make("Car");
			car.tag = "car";
			car.transform.position = new Vector3(10f, 0f, 10f);
			Add<Animation>("GameOverGuy");
		}
		
		// Start goes out once, after all the fields above are set.
		Send("Start", null);
	}
	
	/// <summary>
	/// The line is split on single spaces, and the first word picks the command; any other first
	/// word does nothing. Example: "frames 3" sends Update to every active object three times.
	/// </summary>
	public static void Run (string line) {
		
		string[] word = line.Split(' ');
		
		if(word[0] == "frames"){
			for(int i = int.Parse(word[1]); i > 0; i--){
				Send("Update", null);
			}
		}else if(word[0] == "click"){
			UICamera.hoveredObject = Named(word[1]);
			UICamera.hoveredObject.SendMessage("OnClick");
		}else if(word[0] == "hold" || word[0] == "release"){
			// Only the left mouse button (index 0) is driven, and hold keeps it down until
			// release.
			Input.held[0] = word[0] == "hold";
		}else if(word[0] == "enter"){
			Send("OnTriggerEnter", Named(word[1]).GetComponent<Collider>());
		}else if(word[0] == "active"){
			Named(word[1]).SetActive(word[2] == "1");
		}else if(word[0] == "mission"){
			LevelSelectControl.currentMission = int.Parse(word[1]);
		}else if(word[0] == "ambulance"){
			MissionSystem.isAmbulance = word[1] == "1";
		}else if(word[0] == "show"){
			Show();
		}
	}
	
	public static GameObject Named (string name) {
		return scene.Find(g => g.name == name);
	}
	
	static GameObject Make (string name) {
		GameObject g = new GameObject(name);
		scene.Add(g);
		return g;
	}
	
	// An object of that name gets the component, unless it has one already.
	static T Add<T> (string name) where T : Component, new() {
		GameObject g = Named(name) ?? Make(name);
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}
	
	// The script, with each label or sprite that it has a field for on an object named after it.
	static T Script<T> (string name) where T : MonoBehaviour, new() {
		T script = Add<T>(name);
		// GetFields returns the public fields. Each one of type UILabel or UISprite is filled with
		// a widget on an object named after the field, so a field lblScore gets an object
		// "lblScore" that commands and Named can look up.
		foreach(FieldInfo field in typeof(T).GetFields()){
			if(field.FieldType == typeof(UILabel)){
				field.SetValue(script, Add<UILabel>(field.Name));
			}else if(field.FieldType == typeof(UISprite)){
				field.SetValue(script, Add<UISprite>(field.Name));
			}
		}
		return script;
	}
	
	static GameObject Car () {
		SwitchShader shader = Add<SwitchShader>("Car");
		// A Renderer is added so the car has a material whose shader can be set. The two shaders
		// differ only by name, which is what Show prints.
		shader.gameObject.AddComponent<Renderer>();
		shader.reflectiveShader = new Shader { name = "Reflective" };
		shader.normalShader = new Shader { name = "Normal" };
		return shader.gameObject;
	}
	
	// Objects that are only copied from, so they are not part of the scene themselves.
	static GameObject[] Prefabs (string name, int count) {
		GameObject[] prefabs = new GameObject[count];
		for(int i = 0; i < count; i++){
			prefabs[i] = new GameObject(name + i);
			prefabs[i].SetActive(false);
		}
		return prefabs;
	}
	
	// As the engine does, a script that fails is reported and the others go on.
	static void Send (string message, object value) {
		// FindObjectsOfType takes its list once, before any message is sent. The try wraps a whole
		// object, so an exception is reported for that object and ends the rest of its scripts'
		// handling, while the other objects still get the message.
		foreach(GameObject g in Object.FindObjectsOfType(typeof(GameObject))){
			try{
				// The flag is checked again here because an earlier object's handler may have
				// deactivated this one during the loop.
				if(g.activeSelf){
					g.SendMessage(message, value);
				}
			}catch(System.Exception e){
				System.Console.WriteLine(g.name + ": " + e.GetType().Name + ": " + e.Message);
			}
		}
	}
	
	static void Show () {
		foreach(GameObject g in Object.FindObjectsOfType(typeof(GameObject))){
			// Prints one line per active object, with position and angles rounded to one decimal.
			string line = g.name + " at " + V(g.transform.position) + " angles " + V(g.transform.localEulerAngles);
			UILabel label = g.GetComponent<UILabel>();
			if(label){
				line += " label \"" + label.text + "\"";
			}
			UISprite sprite = g.GetComponent<UISprite>();
			if(sprite){
				line += " sprite " + (sprite.enabled ? "on" : "off") + " alpha " + F(sprite.alpha)
					+ " anchors " + A(sprite.leftAnchor) + " " + A(sprite.rightAnchor) + " " + A(sprite.bottomAnchor) + " " + A(sprite.topAnchor)
					+ " size " + sprite.width + "x" + sprite.height;
			}
			if(g.camera){
				line += " camera fov " + F(g.camera.fieldOfView) + " far " + F(g.camera.farClipPlane);
			}
			if(g.animation){
				line += " animation " + (g.animation.clip ?? "none") + " " + g.animation.wrapMode;
			}
			if(g.renderer && g.renderer.material.shader){
				line += " shader " + g.renderer.material.shader.name;
			}
			System.Console.WriteLine(line);
		}
		System.Console.WriteLine("quality " + QualitySettings.GetQualityLevel() + ", time scale " + F(Time.timeScale)
			+ ", audio paused " + AudioListener.pause + ", level " + Application.loadedLevelName);
	}
	
	static string F (float value) {
		// Adding 0f turns -0 into +0, so a negative zero prints as "0.0" and not "-0.0". A value
		// of 12.34 prints as "12.3", with a dot in any culture.
		return (value + 0f).ToString("0.0", CultureInfo.InvariantCulture);
	}
	
	static string V (Vector3 v) {
		return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")";
	}
	
	static string A (UIWidget.AnchorPoint anchor) {
		// Example: relative -1 and absolute 1152 print as "-1.0/1152.0".
		return F(anchor.relative) + "/" + F(anchor.absolute);
	}
}
