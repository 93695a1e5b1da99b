using UnityEngine;

public class LevelAnimMoveCars : MonoBehaviour {
	
	public int moveDir;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// 1 moves along +z and -1 along -z at 3 units per second; any other value leaves the car
		// still.
		if(moveDir == 1){
			
			gameObject.transform.position += new Vector3(0f, 0f, Time.deltaTime * 3f);
			
		}
		else if(moveDir == -1){
			gameObject.transform.position -= new Vector3(0f, 0f, Time.deltaTime * 3f);
		}
		
	}
}
