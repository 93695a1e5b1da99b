using UnityEngine;

public class FBLikeButtonControl : MonoBehaviour {

	public UILabel lblFbLike;
	public UILabel lblMoreApps;

	// Use this for initialization
	void Start () {
		// Any saved language other than "Turkish", including an unset preference, falls back to
		// English.
		if (PlayerPrefs.GetString("assetString") == "Turkish") {
			lblFbLike.text = "Facebook'ta Beğen";
			lblMoreApps.text = "Diğer Oyunlar";
		}
		else {
			lblFbLike.text = "Like Us on Facebook";
			lblMoreApps.text = "Other Games";
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick(){
		Application.OpenURL("fb://page/100000000000000");
	}
}
