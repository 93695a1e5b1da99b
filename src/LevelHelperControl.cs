using UnityEngine;

public class LevelHelperControl : MonoBehaviour {
	
	public GameObject hospitalBuilding;
	
	private int currentLevel;

	// Use this for initialization
	void Start () {
		
		// Only levels 1, 3 and 8 show the hospital building, and every other level leaves its
		// scene state as it is.
		currentLevel = PlayerPrefs.GetInt("currentLevel");
		
		if(currentLevel == 0){
			//do nothing
		}else if(currentLevel == 1){
			hospitalBuilding.SetActive(true);
		}else if(currentLevel == 2){
			//nothing
		}else if(currentLevel == 3){
			hospitalBuilding.SetActive(true);
		}else if(currentLevel == 4){
			//do nothing
		}else if(currentLevel == 5){
			//do nothing
		}else if(currentLevel == 6){
			//nothing
		}else if(currentLevel == 7){
			//nothing
		}else if(currentLevel == 8){
			hospitalBuilding.SetActive(true);
		}else if(currentLevel == 9){
			//do nothing
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
