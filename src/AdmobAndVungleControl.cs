using UnityEngine;

public class AdmobAndVungleControl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		// A stored value of 1 turns ads off; an unset preference reads as 0, so ads are requested.
		if(PlayerPrefs.GetInt("disableAds") != 1){
			AdMobAndroid.requestInterstital("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
