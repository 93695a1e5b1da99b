/*
 * Localizes the level-select screen. Start lowers the quality level for "qualityLow", loads the
 * JSON resource named by "assetString" and fills the static labels and the static username. Update
 * then retitles the selected mission every frame from LevelSelectControl.currentMission. It uses
 * the resource's "mission_N" key and replaces it with fixed strings for missions 10 to 15.
 */
using UnityEngine;

public class LevelSelectLanguage : MonoBehaviour {
	
	public UILabel levelTitle;
	
	public UILabel lblSelectMission;
	
	public UILabel lblChangeMission;
	
	public UILabel lblAddMoney;
	
	public UILabel lblFreeMoney;
	
	public UILabel lblWatchVideo;
	
	public UILabel lblScore;
	
	public UILabel lblUsername;
	
	public UILabel lblPopupFreeMoney;
	
	public UILabel lblLoading;
	
	public UILabel lblBack;
	
	public UILabel lblAvatarUsername;
	
	public UILabel lblAvatarOkey;
	
	public UILabel lblAvatarAvatar;
	
	public UILabel lblOpenAllLevels;
	
	public UILabel lblDownloadGame1, lblDownloadGame2;
	
	/// <summary>
	/// Because it is static, it is shared by every instance and can be read without a component
	/// reference; each Start overwrites it.
	/// </summary>
	public static string username; 
	
	private string assetString;
	
	/// <summary>
	/// Kept as a field because Update parses it again every frame.
	/// </summary>
	private TextAsset txt;

	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("qualityLow") == 1){
			
			QualitySettings.SetQualityLevel(1);
			
		}
		
		assetString = PlayerPrefs.GetString("assetString");
		
		// These labels use fixed strings; any name other than "Turkish" gets the English text.
		if(assetString == "Turkish"){
			lblDownloadGame1.text = "Hemen Oyna";
			lblDownloadGame2.text = "Hemen Oyna";
		}else{
			lblDownloadGame1.text = "Play Now";
			lblDownloadGame2.text = "Play Now";
		}
		
		txt = (TextAsset) Resources.Load(assetString, typeof(TextAsset));
		
		lblSelectMission.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["select_mission"];
		lblChangeMission.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["change_mission"];
		lblAddMoney.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["add_money_static"];
		lblFreeMoney.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["free_money"];
		lblWatchVideo.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["watch_video_static"];
		lblScore.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["score_static"];
		lblPopupFreeMoney.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["free_money"];
		// Assigning the node straight to a string uses SimpleJSON's implicit conversion instead of
		// the "" prefix used for the labels.
		username = SimpleJSON.JSON.Parse(txt.text)["General"]["username_static"];
		lblOpenAllLevels.text = "" + SimpleJSON.JSON.Parse(txt.text)["StoreMenu"]["allLevels"];
		
		lblLoading.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["loading"];
		lblAvatarAvatar.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["avatar_static"];
		lblAvatarUsername.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["username_static"];
		lblAvatarOkey.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["okey"];
		lblBack.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["back_static"];
		
		// An unset "username" preference reads as empty, so the resource's default name is shown
		// instead.
		if(PlayerPrefs.GetString("username").Length < 1){
			lblUsername.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["username_default"];
		}else{
			lblUsername.text = "" + PlayerPrefs.GetString("username");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The key number is one above the index: currentMission 0 reads "mission_1", and 9 reads
		// "mission_10".
		levelTitle.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["mission_" + (LevelSelectControl.currentMission + 1)];
		
		// From 10 to 15 the looked-up title is overwritten in the same frame; for 10 and 11 the
		// text depends on "isPro", and for 12 and 13 it does not.
		if(LevelSelectControl.currentMission == 10){
			
			if(PlayerPrefs.GetInt("isPro") == 1){
				
				if(assetString == "Turkish"){
					levelTitle.text = "OTOBÜS GÖREVİ 1";
				}else{
					levelTitle.text = "BUS MISSION";
				}
				
			}else if(PlayerPrefs.GetString("assetString") == "Turkish"){
				levelTitle.text = "KALP KRİZİ GEÇİREN HASTA";
			}else{
				levelTitle.text = "HEART ATTACK";
			}
			
		}
		else if(LevelSelectControl.currentMission == 11){
			
			if(PlayerPrefs.GetInt("isPro") == 1){
				
				if(assetString == "Turkish"){
					levelTitle.text = "İŞ ARKADAŞLARINLA EV PARTİSİ";
				}else{
					levelTitle.text = "HOUSE PARTY WITH COLLEAGUE";
				}
				
			}else if(assetString == "Turkish"){
				
				levelTitle.text = "KIZ KARDEŞ KRİZİ";
				
			}else{
				
				levelTitle.text = "SISTER CRISIS";
				
			}
			
		}
		else if(LevelSelectControl.currentMission == 12){
			
			if(assetString == "Turkish"){
				levelTitle.text = "İŞ ARKADAŞLARINLA EV PARTİSİ";
			}else{
				levelTitle.text = "HOUSE PARTY WITH COLLEAGUE";
			}
			
		}
		else if(LevelSelectControl.currentMission == 13){
			
			if(assetString == "Turkish"){
				levelTitle.text = "YENİ İŞ GÖRÜŞMESİ";
			}else{
				levelTitle.text = "JOB INTERVIEW";
			}
			
		}else if(LevelSelectControl.currentMission == 14){
			// Both languages get the same title for missions 14 and 15.
			if(assetString == "Turkish"){
				levelTitle.text = "City Driving 2";
			}else{
				levelTitle.text = "City Driving 2";
			}
		}
		else if(LevelSelectControl.currentMission == 15){
			if(PlayerPrefs.GetString("assetString") == "Turkish"){
				levelTitle.text = "City Driving 2";
			}else{
				levelTitle.text = "City Driving 2";
			}
		}
		
	}
}
