/*
 * Handles the pause menu buttons by the name of the hovered UI object. Pause shows the menu and
 * freezes time and audio. Continue, restart and main menu each restore a time scale of 1 first.
 */
using UnityEngine;

public class PauseMenuControl : MonoBehaviour {
	
	public GameObject pauseMenu;
	
	// Use this for initialization
	void Start () {
	
		// When "sound" is 1, audio stays paused from scene start, and the resume paths below
		// unpause it only when "sound" is not 1.
		if(PlayerPrefs.GetInt("sound") == 1){
			AudioListener.pause = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		
		if(UICamera.hoveredObject.name == "btnPause"){
			
			pauseMenu.SetActive(true);
			AudioListener.pause = true;
			Time.timeScale = 0;
			
		}
		
		if(UICamera.hoveredObject.name == "btnContinue"){
			
			Time.timeScale = 1;
			if(PlayerPrefs.GetInt("sound") != 1){
				AudioListener.pause = false;
			}
			pauseMenu.SetActive(false);
			
		}
		
		if(UICamera.hoveredObject.name == "btnRestart"){
			
			Time.timeScale = 1;
			if(PlayerPrefs.GetInt("sound") != 1){
				AudioListener.pause = false;
			}
			Application.LoadLevel(Application.loadedLevel);
			
		}
		
		if(UICamera.hoveredObject.name == "btnMainMenu"){
			
			Time.timeScale = 1;
			if(PlayerPrefs.GetInt("sound") != 1){
				AudioListener.pause = false;
			}
			Application.LoadLevel("00MainMenu");
			
		}
	}
	
}
