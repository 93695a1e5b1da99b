using UnityEngine;

public class LevelSelectControl : MonoBehaviour {
	
	// Index of the mission chosen on the mission select screen, counted from 0.
	public static int currentMission;
}
