/*
 * Loads the menu scenes under saved language, quality, username, ad and build settings, then
 * checks label texts, the quality level, the ad requests, the opened page and the mission titles.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	
	/// <summary>
	/// The quality level is reset to 5 first, so a later assert can tell whether the scene changed
	/// it.
	/// </summary>
	void LoadMenu (string scene, string language, string username, int qualityLow) {
		PlayerPrefs.SetString("assetString", language);
		PlayerPrefs.SetString("username", username);
		PlayerPrefs.SetInt("qualityLow", qualityLow);
		QualitySettings.SetQualityLevel(5);
		Load(scene);
	}
	
	[Fact]
	public void AnInterstitialIsRequestedUnlessAdsAreDisabled () {
		// The first Load requests one interstitial. With disableAds 1 the second Load adds none,
		// so the list still holds one.
		AdMobAndroid.requests.Clear();
		Load("LevelSelect");
		Assert.Single(AdMobAndroid.requests);
		PlayerPrefs.SetInt("disableAds", 1);
		Load("LevelSelect");
		Assert.Single(AdMobAndroid.requests);
	}
	
	[Fact]
	public void FacebookButtonSpeaksTheSavedLanguageAndOpensThePage () {
		PlayerPrefs.SetString("assetString", "Turkish");
		Load("LevelSelect", "click btnFbLike");
		Labels("lblFbLike", "Facebook'ta Beğen", "lblMoreApps", "Diğer Oyunlar");
		Assert.Equal("fb://page/100000000000000", Application.openedURL);
		PlayerPrefs.SetString("assetString", "German");
		Load("LevelSelect");
		Labels("lblFbLike", "Like Us on Facebook", "lblMoreApps", "Other Games");
	}
	
	[Fact]
	public void FreeMoneyLabelsComeFromTheLanguageAsset () {
		PlayerPrefs.SetString("assetString", "Turkish");
		FreeMoneyControl control = new GameObject("FreeMoneyControl").AddComponent<FreeMoneyControl>();
		control.lblFreeMoney = new GameObject("lblFreeMoney").AddComponent<UILabel>();
		control.lblWatchVideo = new GameObject("lblWatchVideo").AddComponent<UILabel>();
		control.gameObject.SendMessage("Start");
		Assert.Equal("BEDAVA PARA", control.lblFreeMoney.text);
		Assert.Equal("Video izle, para kazan", control.lblWatchVideo.text);
	}
	
	[Fact]
	public void GamePlayLabelsComeFromTheGamePlaySection () {
		PlayerPrefs.SetString("assetString", "Turkish");
		Load("04NewCityLow");
		Labels(
			"lblPlayAgain", "TEKRAR OYNA", "lblPlayAgain2", "TEKRAR OYNA", "lblrestartPause", "TEKRAR OYNA",
			"lblSelectMission", "GÖREV SEÇ", "lblSelectMission2", "GÖREV SEÇ", "lblMainMenu", "ANA MENÜ",
			"lblMainMenu2", "ANA MENÜ", "lblMainMenuPause", "ANA MENÜ", "lblContinuePause", "DEVAM ET",
			"lblMissionFailed", "GÖREV BAŞARISIZ", "lblScore", "PUAN", "lblTime", "SÜRE", "lblMoney", "PARA",
			"lblTotalMoney", "TOPLAM PARA");
	}
	
	[Fact]
	public void GarageLabelsFollowTheLanguageQualityAndUsername () {
		LoadMenu("03Garage", "Turkish", "Ali", 1);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Labels(
			"lblLoading", "YÜKLENİYOR...", "lblBack", "GERİ", "lblBuyCar", "SATIN AL", "lblSelectCar", "BAŞLA",
			"lblUnsificient", "Yetersiz bakiye", "lblAddMoney", "PARA EKLE", "lblAddMoneyMenu", "PARA EKLE",
			"lblOK", "TAMAM", "lblUsername", "KULLANICI ADI", "lblOpenAllCars", "TÜM ARABALARI AÇ",
			"lblColorSettings", "Renk Seçeneği", "lblNew", "YENİ", "lblUsernameMenu", "Ali");
		LoadMenu("03Garage", "English", "", 0);
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Labels("lblColorSettings", "Color Settings", "lblNew", "NEW", "lblUsernameMenu", "Driver");
	}
	
	[Fact]
	public void LevelSelectLabelsFollowTheLanguageQualityAndUsername () {
		LoadMenu("LevelSelect", "Turkish", "Ali", 1);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Labels(
			"lblSelectMission", "GÖREV SEÇ", "lblChangeMission", "GÖREV DEĞİŞTİR", "lblAddMoney", "PARA EKLE",
			"lblFreeMoney", "BEDAVA PARA", "lblPopupFreeMoney", "BEDAVA PARA", "lblWatchVideo", "Video izle, para kazan",
			"lblScore", "PUAN", "lblOpenAllLevels", "TÜM GÖREVLERİ AÇ", "lblLoading", "YÜKLENİYOR...",
			"lblAvatarAvatar", "AVATAR", "lblAvatarUsername", "KULLANICI ADI", "lblAvatarOkey", "TAMAM",
			"lblBack", "GERİ", "lblDownloadGame1", "Hemen Oyna", "lblDownloadGame2", "Hemen Oyna", "lblUsername", "Ali");
		// The static username field holds the translated caption, not the saved name.
		Assert.Equal("KULLANICI ADI", LevelSelectLanguage.username);
		LoadMenu("LevelSelect", "English", "", 0);
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Labels("lblDownloadGame1", "Play Now", "lblUsername", "Driver");
	}
	
	[Theory]
	[InlineData("English", 0, 0, "MISSION 1")]
	[InlineData("Turkish", 0, 9, "GÖREV 10")]
	[InlineData("English", 0, 10, "HEART ATTACK")]
	[InlineData("Turkish", 0, 10, "KALP KRİZİ GEÇİREN HASTA")]
	[InlineData("English", 1, 10, "BUS MISSION")]
	[InlineData("Turkish", 0, 11, "KIZ KARDEŞ KRİZİ")]
	[InlineData("Turkish", 1, 11, "İŞ ARKADAŞLARINLA EV PARTİSİ")]
	[InlineData("English", 0, 13, "JOB INTERVIEW")]
	public void MissionTitleFollowsTheSelectedMissionAndBuild (string language, int isPro, int mission, string title) {
		PlayerPrefs.SetString("assetString", language);
		PlayerPrefs.SetInt("isPro", isPro);
		Load("LevelSelect", "mission " + mission, "frames 1");
		Assert.Equal(title, Text("levelTitle"));
	}
}
