using UnityEngine;

public class LevelAnimCamControl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// The main camera intro animation plays once and then stops.
		Camera.main.animation.wrapMode = WrapMode.Once;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
