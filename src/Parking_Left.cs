using UnityEngine;
using UnityEngine.UI;


public class Parking_Left : MonoBehaviour 
{
	public void OnTriggerEnter(Collider ParkingArea) 
	{
		// Only objects tagged Player set the flag.
		if (ParkingArea.gameObject.tag == "Player") 
		{
			// Single static flag shared by every bay's left trigger.
			ParkingTrigger.Isouter_LeftCollider=true;
		}
	}
	
	public void OnTriggerExit(Collider ParkingArea) 
	{
		if (ParkingArea.gameObject.tag == "Player") 
		{
			ParkingTrigger.Isouter_LeftCollider=false;
		}
	}
}
