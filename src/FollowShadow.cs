/*
 * Each frame places this object under player at height 0.03, copying only its yaw.
 */
using UnityEngine;

public class FollowShadow : MonoBehaviour {

	public Transform player; // object with initial script

	void Start () 
	{	
	}
	
	void Update () 
	{
		transform.position = new Vector3(player.position.x, 0.03f, player.position.z);
        transform.eulerAngles = new Vector3 ( 0.0f ,player.transform.eulerAngles.y, 0.0f );

	}
}
