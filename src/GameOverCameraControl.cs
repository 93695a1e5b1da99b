/*
 * On the game-over screen, places the camera once near the car tagged "car", then each frame aims
 * at the car and drifts sideways, which swings it around the car. It also pins "GameOverGuy" at an
 * adjustable offset from the car and starts its looping "attack_hand" animation once.
 */
using UnityEngine;

public class GameOverCameraControl : MonoBehaviour {

	private GameObject mainCar;
	
	public GameObject gameOverGuy;
	
	public float adjustX;
		
	public float adjustY;
	
	public float adjustZ;
	
	private bool animOnce;
	
	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("qualityLow") == 1){
			gameObject.camera.farClipPlane = 50;
			gameObject.camera.fieldOfView = 80;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(mainCar == null){
			
			mainCar = GameObject.FindGameObjectWithTag("car");
			
			// The starting point is 3 units from the car along both x and z, at a fixed height of
			// 5.
			gameObject.transform.position = new Vector3(mainCar.transform.position.x + 3f, 5f, mainCar.transform.position.z + 3f);
			
		}
		else{
			
			transform.LookAt(mainCar.transform.position);
			transform.Translate(Vector3.right * Time.deltaTime);
			
		}
		
		if(gameOverGuy == null){
			
			gameOverGuy = GameObject.Find("GameOverGuy");
			
		}else{
			
			gameOverGuy.transform.position = mainCar.transform.position + new Vector3(adjustX, adjustY, adjustZ);
			
			if(!animOnce){
				
				gameOverGuy.animation.wrapMode = WrapMode.Loop;
				gameOverGuy.animation.CrossFade("attack_hand");
				animOnce = true;
				
			}
			
		}
		
	}
}
