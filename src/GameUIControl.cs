/*
 * When the "control" preference is not 0, hides the horn button and re-anchors and resizes the gas
 * and brake pedal sprites; at 0 the layout set in the scene stays unchanged.
 */
using UnityEngine;

public class GameUIControl : MonoBehaviour {
	
	public GameObject target;
	
	public UISprite gasPedal;
	
	public UISprite brakePedal;
	
	public UISprite btnHorn;
	
	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("control") == 0){
		}
		else{

			btnHorn.enabled = false;
			
			gasPedal.leftAnchor.Set(1, -140f);
			gasPedal.rightAnchor.Set(1, -36f);
			gasPedal.SetDimensions(104, 227);
			
			brakePedal.leftAnchor.Set(0, 38f);
			brakePedal.rightAnchor.Set(0, 140f);
			brakePedal.SetDimensions(102, 128);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
