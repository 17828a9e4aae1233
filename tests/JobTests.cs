/*
 * Drives a GameScene with typed lines, as the console example does, and checks what the scripts
 * did: the enemy car's health and crash, car selection, the texture loop, the shadow and parking.
 * The field initializer builds a new scene for each test, and its Engine.Reset clears the engine,
 * while static script fields and PlayerPrefs keep their values.
 */
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine and the scripts keep static state.
public class JobTests {
	GameScene scene = new GameScene();

	void Run(params string[] lines) {
		foreach (string line in lines)
			scene.Run(line);
	}

	[Fact]
	public void EnemyCarTakesPlayerHitsAndCrashesOnce() {
		// An Untagged hit leaves the health at 100 %; only the Player's hit lowers it.
		Run("hit Untagged 10");
		Assert.Equal("100 %", scene.carHit.Health.text);
		Run("hit Player 10");
		Assert.Equal("40 %", scene.carHit.Health.text);
		// Puts the police car 18 units from the health label at (0, 0, 10).
		Run("move 0 -8");
		Assert.False(scene.carHit.Health.renderer.enabled);
		Run("hit Player 10", "hit Player 10");
		Assert.Equal(2f, scene.carHit.rigidbody.drag);
		Assert.Equal(1, scene.gameplay.enemiesDown);
		// wait 2 and wait 1 run 32 and 16 frames, so the level completes between 2 and 3 seconds
		// after the last hit, and the car is removed in the next second.
		Run("wait 2");
		Assert.Equal(4f, scene.carHit.rigidbody.drag);
		Assert.False(scene.gameplay.levelComplete.activeSelf);
		Run("wait 1");
		Assert.True(scene.gameplay.levelComplete.activeSelf);
		Assert.NotNull(GameObject.Find("EnemyCar"));
		Run("wait 1");
		Assert.Null(GameObject.Find("EnemyCar"));
	}

	[Fact]
	public void CarSelectionStepsBetweenTheEndCars() {
		Run("click CarBttn1");
		Assert.Equal(1, CarSelection.carNumber);
		// From car 1, four clicks of CarBttn2 stop at car 4, with that button disabled.
		Run("click CarBttn2", "click CarBttn2", "click CarBttn2", "click CarBttn2");
		Assert.Equal(4, CarSelection.carNumber);
		Assert.Equal("car4", PlayerPrefs.GetString("Carname"));
		Assert.False(GameObject.Find("CarBttn2").GetComponent<UIButton>().isEnabled);
		Assert.Equal("Active4", GameObject.Find("Normal4").GetComponent<UISprite>().spriteName);
		Assert.Equal("Normal3", GameObject.Find("Normal3").GetComponent<UISprite>().spriteName);
		Run("wait 5");
		Assert.InRange(scene.camera.transform.position.z, -81.1f, -80.9f);
		Run("click Button_Drive");
		Assert.Equal("LevelSelect", SMGameEnvironment.Instance.SceneManager.Screen);
		Run("click Button_Back");
		Assert.Equal("MainMenu", SMGameEnvironment.Instance.SceneManager.Screen);
	}

	[Fact]
	public void TextureFollowsTimeAndLoops() {
		// Counting the constructor's frame, Time.time is 0.375 after this line and 0.75 after the
		// next.
		Run("wait 0.3125");
		Assert.Equal("frame1", scene.billboard.renderer.material.mainTexture.name);
		Run("wait 0.375");
		Assert.Equal("frame0", scene.billboard.renderer.material.mainTexture.name);
		// With no textures, the material keeps the last one shown.
		scene.billboard.textures = new Texture[0];
		Run("wait 0.5");
		Assert.Equal("frame0", scene.billboard.renderer.material.mainTexture.name);
	}

	[Fact]
	public void ShadowStaysFlatUnderTheCar() {
		Run("move 3 4", "turn 30");
		Assert.Equal(new Vector3(3, 0.03f, 4), scene.shadow.transform.position);
		Assert.Equal(new Vector3(0, 30, 0), scene.shadow.transform.eulerAngles);
	}

	[Fact]
	public void CarParksOnlyTouchingNoEdge() {
		Run("enter BayLeft Untagged");
		Assert.False(ParkingTrigger.Isouter_LeftCollider);
		Run("enter BayLeft Player", "exit BayLeft Untagged");
		Assert.True(ParkingTrigger.Isouter_LeftCollider);
		foreach (string edge in new[] { "BayLeft", "BayRight", "BayBottom" }) {
			Run("enter " + edge + " Player", "stay Bay Player");
			Assert.False(scene.gameplay.levelComplete.activeSelf);
			Run("exit " + edge + " Player");
		}
		Run("stay Bay Untagged");
		Assert.False(scene.gameplay.levelComplete.activeSelf);
		Run("stay Bay Player");
		Assert.True(scene.gameplay.levelComplete.activeSelf);
	}
}
