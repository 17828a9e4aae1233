/*
 * Keeps the static ParkingTrigger.Isouter_ButtomCollider flag true while a Player-tagged collider
 * is inside this trigger, and clears it on exit.
 */
using UnityEngine;
using UnityEngine.UI;


public class Parking_Buttom : MonoBehaviour 
{
	public void OnTriggerEnter(Collider car) 
	{
		if (car.gameObject.tag == "Player") 
		{
			ParkingTrigger.Isouter_ButtomCollider=true;
		}
	}
	
	public void OnTriggerExit(Collider car) 
	{
		if (car.gameObject.tag == "Player") 
		{
			ParkingTrigger.Isouter_ButtomCollider=false;
		}
	}
}
