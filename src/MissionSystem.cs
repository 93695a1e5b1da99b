using UnityEngine;

public class MissionSystem : MonoBehaviour {
	
	// True while the current mission is an ambulance mission.
	public static bool isAmbulance;
}
