/*
 * Tracks collision damage from objects tagged "Player", shows remaining health as a percentage
 * only while "PoliceCar" is near, and at zero health runs a one-time wreck sequence that reports
 * the kill, completes the level and destroys the car.
 */
using UnityEngine;
using System.Collections;

public class CarHit : MonoBehaviour {	
	public float CarHealth = 20.0f; 
	private float health;
	private bool CarCrashed;
	private CarGameplay gameplay;
	public GameObject particalobject ;
	private bool taskComplete;
	public TextMesh Health;
	private GameObject PlayerCar;
	
	void Start () {	
		PlayerCar = GameObject.Find("PoliceCar"); 
		health = CarHealth;	
		gameplay = (CarGameplay) FindObjectOfType(typeof(CarGameplay));
	}
	void Update () {			
		Vector3 player_pos = PlayerCar.transform.position; // get Player active vactor3
		Vector3 toLabel =  Health.transform.position - player_pos;
		float sqrLen = toLabel.sqrMagnitude;
		
		// Squared length avoids a square root; 300 is a distance of about 17.3 units.
		if (sqrLen > 300)
		{
			Health.renderer.enabled = false;
		}
		else
		{
			Health.renderer.enabled = true;
			int percent = Mathf.FloorToInt(health/CarHealth*100f);
			Health.text = percent+" %" ;
		}
	}
	void OnCollisionEnter(Collision collision)
	{      
		if (collision.gameObject.tag == "Player")
		{			
			// Damage scales with impact speed: a hit at 10 units per second removes 12 health.
			health -= collision.relativeVelocity.magnitude * 1.2f;
			if(health < 0 ){
				health = 0;
			}		
			// taskComplete stops later hits on the wreck from restarting the sequence.
			if(health == 0  && taskComplete == false){
				CarCrashed = true ; 
				StartCoroutine(GameComplete());
				particalobject.SetActive(true);
				rigidbody.drag = 2;
				gameplay.enemyDown();				
				taskComplete = true ;
			}
		}
	}
	IEnumerator GameComplete(){					
		yield return new WaitForSeconds(2);
		rigidbody.drag = 4;
		yield return new WaitForSeconds(1);		
		// let's show the LEVEL_COMPLETE screen
		gameplay.LeveComplete();
		yield return new WaitForSeconds(1);
		Destroy(gameObject);		
	}
}
