/*
 * Slides the nurse sprite in and then the talk panel, moving their anchor offsets each frame until
 * each reaches a fixed end value.
 */
using UnityEngine;

public class LevelAnimHelperAnimationControl : MonoBehaviour {

	public UISprite nurseSprite;
	
	public UISprite talkPanel;
	
	private float anchorNurseValue;
	
	private float anchorPanelValue;
	
	// Use this for initialization
	void Start () {
		
		anchorNurseValue = 1120f;
		anchorPanelValue = -1413f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(anchorNurseValue < 1420){
			
			// At 550 per second the nurse covers 300 units, from 1120 to 1420, in about 0.55
			// seconds while keeping a width of 268.
			anchorNurseValue += Time.deltaTime * 550;
			
			nurseSprite.leftAnchor.Set(-1f, anchorNurseValue - 268f);
			nurseSprite.rightAnchor.Set(-1f, anchorNurseValue);
			
		}else{
			
			anchorNurseValue = 1420f;
			
			nurseSprite.leftAnchor.Set(-1f, anchorNurseValue - 268f);
			nurseSprite.rightAnchor.Set(-1f, anchorNurseValue);
			
			// The panel moves only after the nurse stops, covering 278 units at 500 per second
			// with its height kept at 274.
			if(anchorPanelValue < -1135){
				
				anchorPanelValue += Time.deltaTime * 500;
				
				talkPanel.bottomAnchor.Set(2f, anchorPanelValue - 274f);
				talkPanel.topAnchor.Set(2f, anchorPanelValue);
				
			}else{
				
				anchorPanelValue = -1135f;
				
				talkPanel.bottomAnchor.Set(2f, anchorPanelValue - 274f);
				talkPanel.topAnchor.Set(2f, anchorPanelValue);
				
			}
			
		}
		
		
	}
}
