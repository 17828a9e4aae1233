using UnityEngine;
using UnityEngine.UI;


public class Parking_Buttom : MonoBehaviour 
{
	public void OnTriggerEnter(Collider ParkingArea) 
	{
		// Only objects tagged Player set the flag.
		if (ParkingArea.gameObject.tag == "Player") 
		{
			// Single static flag shared by every bay's bottom trigger.
			ParkingTrigger.Isouter_ButtomCollider=true;
		}
	}
	
	public void OnTriggerExit(Collider ParkingArea) 
	{
		if (ParkingArea.gameObject.tag == "Player") 
		{
			ParkingTrigger.Isouter_ButtomCollider=false;
		}
	}
}
