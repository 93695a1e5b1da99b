/*
 * Fills two level-select labels once in Start, from the JSON text resource named by the saved
 * "assetString" preference.
 */
using UnityEngine;

public class FreeMoneyControl : MonoBehaviour {
	
	public UILabel lblFreeMoney;
	
	public UILabel lblWatchVideo;
	
	private string assetString;
	
	// Use this for initialization
	void Start () {

		assetString = PlayerPrefs.GetString("assetString");
		
		TextAsset txt = (TextAsset) Resources.Load(assetString, typeof(TextAsset));
		
		// Each label parses the whole resource text again and reads a key under "LevelSelect"; the
		// "" prefix turns the node into text.
		lblFreeMoney.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["free_money"];
		lblWatchVideo.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["watch_video_static"];
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
