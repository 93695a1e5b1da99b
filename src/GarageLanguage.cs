/*
 * Prepares the garage scene in Start. It lowers the quality level when "qualityLow" is 1 and fills
 * labels from the localized JSON resource named by "assetString". It sets two labels from fixed
 * strings chosen by that name and shows the saved username or a default.
 */
using UnityEngine;

public class GarageLanguage : MonoBehaviour {
	
	public UILabel lblLoading;
	
	public UILabel lblBack;
	
	public UILabel lblBuyCar;
	
	public UILabel lblSelectCar;
	
	public UILabel lblUnsificient;
	
	public UILabel lblAddMoney;
	
	public UILabel lblUsername;
	
	public UILabel lblOK;
	
	public UILabel lblOpenAllCars;
	
	public UILabel lblAddMoneyMenu;
	
	public UILabel lblUsernameMenu;
	
	public UILabel lblColorSettings;
	
	public UILabel lblNew;
	
	private string assetString;

	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("qualityLow") == 1){
			
			// Uses quality level 1 here, while the level intro scene uses 0 for the same
			// preference.
			QualitySettings.SetQualityLevel(1);
			
		}
		
		assetString = PlayerPrefs.GetString("assetString");
		
		TextAsset txt = (TextAsset) Resources.Load(assetString, typeof(TextAsset));
		
		lblLoading.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["loading"];
		lblBack.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["back_static"];
		lblBuyCar.text = "" + SimpleJSON.JSON.Parse(txt.text)["Garage"]["buy_static"];
		lblSelectCar.text = "" + SimpleJSON.JSON.Parse(txt.text)["Garage"]["start_static"];
		lblUnsificient.text = "" + SimpleJSON.JSON.Parse(txt.text)["Garage"]["unsificient_fund"];
		// Both add-money labels read a "LevelSelect" key, so the garage shares this text with the
		// level-select screen.
		lblAddMoney.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["add_money_static"];
		lblAddMoneyMenu.text = "" + SimpleJSON.JSON.Parse(txt.text)["LevelSelect"]["add_money_static"];
		lblOK.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["okey"];
		lblUsername.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["username_static"];
		lblOpenAllCars.text = "" + SimpleJSON.JSON.Parse(txt.text)["StoreMenu"]["allCars"];
		
		// These two texts are fixed strings rather than resource keys; any name other than
		// "Turkish" gets English.
		if(assetString == "Turkish"){
			lblColorSettings.text = "Renk Seçeneği";
			lblNew.text = "YENİ";
		}else{
			lblColorSettings.text = "Color Settings";
			lblNew.text = "NEW";
		}
		
		// An unset "username" preference reads as an empty string of length 0, so the default name
		// from the resource is shown.
		if(PlayerPrefs.GetString("username").Length < 1){
			lblUsernameMenu.text = "" + SimpleJSON.JSON.Parse(txt.text)["General"]["username_default"];
		}else{
			lblUsernameMenu.text = "" + PlayerPrefs.GetString("username");
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
