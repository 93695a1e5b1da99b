/*
 * Fades in the buttons of the mission-failed and level-end menus: while either menu is shown, a
 * countdown runs, then each button's alpha rises every frame; the first time neither is shown,
 * alphas are zeroed and the countdown is set.
 */
using UnityEngine;

public class MissionFailedControl : MonoBehaviour
{
    public GameObject missionFailMenu;
    public GameObject levelEndMenu;
    public UISprite btnMainMenu;
    public UISprite btnSelectMission;
    public UISprite btnMainPlayAgain;
    public UISprite btnMainMenuEnd;
    public UISprite btnSelectMissionEnd;
    public UISprite btnMainPlayAgainEnd;

    private float timer;
    private bool once;

	// Use this for initialization
	void Start ()
    {
        
	}

    // Update is called once per frame
    void Update()
    {
        if (missionFailMenu.activeSelf || levelEndMenu.activeSelf)
        {
            timer -= Time.deltaTime;
            if (timer <= 0f)
            {
                // Alpha grows by elapsed seconds, so from 0 a button reaches an alpha of 1 about
                // one second after the 3-second delay ends.
                btnMainMenu.alpha += Time.deltaTime;
                btnSelectMission.alpha += Time.deltaTime;
                btnMainPlayAgain.alpha += Time.deltaTime;
                btnMainMenuEnd.alpha += Time.deltaTime;
                btnSelectMissionEnd.alpha += Time.deltaTime;
                btnMainPlayAgainEnd.alpha += Time.deltaTime;
            }
        }
        else if (!once)
        {
            btnMainMenu.alpha = 0f;
            btnSelectMission.alpha = 0f;
            btnMainPlayAgain.alpha = 0f;

            btnMainMenuEnd.alpha = 0f;
            btnSelectMissionEnd.alpha = 0f;
            btnMainPlayAgainEnd.alpha = 0f;

            // Holds the fade for three seconds, and once stops this reset from running again on
            // later frames.
            timer = 3f;
            once = true;
        }
    }
}
