using UnityEngine;

/// <summary>
/// No behaviour yet; it only marks the object.
/// </summary>
public class LambTriggerControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
