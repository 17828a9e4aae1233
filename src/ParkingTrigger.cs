using UnityEngine;

/// <summary>
/// The bay's own trigger. The edge triggers set the flags while the Player car touches them; the car
/// is parked, and the level complete, when it stands in the bay touching no edge.
/// </summary>
public class ParkingTrigger : MonoBehaviour {
	public static bool Isouter_LeftCollider;
	public static bool Isouter_RightCollider;
	public static bool Isouter_ButtomCollider;

	void OnTriggerStay(Collider car) {
		if (car.gameObject.tag == "Player" && !Isouter_LeftCollider && !Isouter_RightCollider && !Isouter_ButtomCollider) {
			((CarGameplay) FindObjectOfType(typeof(CarGameplay))).LeveComplete();
		}
	}
}
