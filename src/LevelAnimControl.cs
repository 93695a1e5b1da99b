/*
 * Runs the intro scene before a mission. It spawns a car at carPosition, chosen from the "isPro",
 * "currentLevel" and "selectedCar" preferences, and spawns the man with a looping idle animation.
 * After ten seconds it loads the city gameplay scene asynchronously, once.
 */
using UnityEngine;
using System.Collections;

public class LevelAnimControl : MonoBehaviour {
	
	public GameObject [] carObject;
	
	public GameObject [] carObjectPro;
	
	public GameObject manObject;
	
	public GameObject carPosition;
	
	public GameObject manPosition;
	
	private float timer;
	
	private bool once;
	
	private AsyncOperation async;

	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("qualityLow") == 1){
			QualitySettings.SetQualityLevel(0);
		}
		
		// In the pro branch, levels 1, 3 and 8 use carObjectPro index 16, and levels 10, 11 and 12
		// use indices 17, 18 and 19. Other levels use the selected car, so the array needs at
		// least 20 entries and must cover every selectedCar value.
		if (PlayerPrefs.GetInt ("isPro") == 1) {
			if(PlayerPrefs.GetInt("currentLevel") == 1 || PlayerPrefs.GetInt("currentLevel") == 3 || PlayerPrefs.GetInt("currentLevel") == 8){
				Instantiate(carObjectPro[16], carPosition.transform.position, carPosition.transform.rotation);
			}else if(PlayerPrefs.GetInt("currentLevel") == 10){
				Instantiate(carObjectPro[17], carPosition.transform.position, carPosition.transform.rotation);
			}else if(PlayerPrefs.GetInt("currentLevel") == 11){
				Instantiate(carObjectPro[18], carPosition.transform.position, carPosition.transform.rotation);
			}else if(PlayerPrefs.GetInt("currentLevel") == 12){
				Instantiate(carObjectPro[19], carPosition.transform.position, carPosition.transform.rotation);
			}else{
				Instantiate(carObjectPro[PlayerPrefs.GetInt("selectedCar")], carPosition.transform.position, carPosition.transform.rotation);
			}
		}
		
		else{
			
			// Outside pro, levels 1, 3, 8 and 10 use carObject index 15, so that array needs at
			// least 16 entries.
			if(PlayerPrefs.GetInt("currentLevel") == 1 || PlayerPrefs.GetInt("currentLevel") == 3 || PlayerPrefs.GetInt("currentLevel") == 8 || PlayerPrefs.GetInt("currentLevel") == 10){
				
				Instantiate(carObject[15], carPosition.transform.position, carPosition.transform.rotation);
			
			}else{
			
				Instantiate(carObject[PlayerPrefs.GetInt("selectedCar")], carPosition.transform.position, carPosition.transform.rotation);
		
			}
			
		}
			
		// Instantiate returns an Object, so the clone is cast to reach its animation component.
		GameObject man = Instantiate(manObject, manPosition.transform.position, manPosition.transform.rotation) as GameObject;
		
		man.animation.wrapMode = WrapMode.Loop;
		man.animation.Play("idle1");
		
		// After 10 seconds the gameplay scene is loaded, once.
		timer = 10f;
	}
	
	// Update is called once per frame
	void Update () {
		
		timer -= Time.deltaTime;
		
		if(timer <= 0f){
			
			// The timer keeps falling below zero, so without this flag Update would start a new
			// load coroutine every frame.
			if(!once){
				
				once = true;
				StartCoroutine(LoadGamePlay());
				
			}
			
		}

	}
	
	IEnumerator LoadGamePlay(){

		// The scene is chosen by the same "isPro" preference that chose the car.
		if(PlayerPrefs.GetInt("isPro") == 1){
			async = Application.LoadLevelAsync("04NewCityLowPro");
			yield return async;
		}else{
			async = Application.LoadLevelAsync("04NewCityLow");
			yield return async;
		}
		
		Debug.Log("Loading complete");
		
	}
}
