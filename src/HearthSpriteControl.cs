/*
 * Blinks between the small and big heart sprites every 0.3 seconds while MissionSystem.isAmbulance
 * is set, and hides both otherwise.
 */
using UnityEngine;

public class HearthSpriteControl : MonoBehaviour {
	
	public UISprite smallHearth;
	
	public UISprite bigHearth;
	
	private float timer;
	
	private bool switchHearth;
	
	// Use this for initialization
	void Start () {
		timer = 0.3f;
	}
	
	// Update is called once per frame
	void Update () {
		
		timer -= Time.deltaTime;
		
		if(timer <= 0f){
			
			if(MissionSystem.isAmbulance){
				
				if(!switchHearth){
					smallHearth.enabled = false;
					bigHearth.enabled = true;
					
					switchHearth = true;
				}else{
					smallHearth.enabled = true;
					bigHearth.enabled = false;
					switchHearth = false;
				}
				
				timer = 0.3f;
				
				
			}else{
			
				// The timer is not reset here, so the flag is checked every frame and blinking
				// resumes at once when it turns true.
				bigHearth.enabled = false;
				smallHearth.enabled = false;
			
			}
			
		}
	}
}
