using UnityEngine;

/// <summary>
/// The level's state: counts the enemy cars that are down and shows the LEVEL_COMPLETE screen.
/// </summary>
public class CarGameplay : MonoBehaviour {
	public int enemiesDown;
	public GameObject levelComplete;

	public void enemyDown () {
		enemiesDown++;
	}
	public void LeveComplete () {
		levelComplete.SetActive(true);
	}
}
