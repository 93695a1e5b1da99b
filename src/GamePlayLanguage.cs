/*
 * Sets the in-game menu, pause and result labels once in Start, using keys under "GamePlay" in the
 * localized JSON text resource named by the "assetString" preference.
 */
using UnityEngine;

public class GamePlayLanguage : MonoBehaviour {
	
	public UILabel lblPlayAgain;
	
	public UILabel lblPlayAgain2;
	
	public UILabel lblSelectMission;
	
	public UILabel lblSelectMission2;
	
	public UILabel lblMainMenu;
	
	public UILabel lblMainMenu2;
	
	public UILabel lblContinuePause;
	
	public UILabel lblrestartPause;
	
	public UILabel lblMainMenuPause;
	
	public UILabel lblMissionFailed;
	
	public UILabel lblScore;
	
	public UILabel lblTime;
	
	public UILabel lblMoney;
	
	public UILabel lblTotalMoney;
	
	private string assetString;

	// Use this for initialization
	void Start () {
		
		assetString = PlayerPrefs.GetString("assetString");
		
		// The preference must name a text asset under a Resources folder, since txt.text is read
		// right after the cast.
		TextAsset txt = (TextAsset) Resources.Load(assetString, typeof(TextAsset));
		
		// Each pair of labels gets the same key, and the full text is parsed again for every
		// label.
		lblPlayAgain.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["play_again"];
		lblPlayAgain2.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["play_again"];
		
		lblSelectMission.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["select_mission"];
		lblSelectMission2.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["select_mission"];
		
		lblMainMenu.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["main_menu"];
		lblMainMenu2.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["main_menu"];
		
		lblContinuePause.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["continue"];
		// The pause screen's restart label reuses the "play_again" key rather than a key of its
		// own.
		lblrestartPause.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["play_again"];
		lblMainMenuPause.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["main_menu"];
		lblMissionFailed.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["mission_failed"];
		lblScore.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["score"];
		lblTime.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["time"];
		lblMoney.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["money"];
		// The "" prefix on every lookup gives each label the node's text form.
		lblTotalMoney.text = "" + SimpleJSON.JSON.Parse(txt.text)["GamePlay"]["total_money"];
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
