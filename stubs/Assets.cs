// Stand-ins for the outside assets that CarSelection calls: NGUI's UISprite and UIButton, Master
// Audio (logs each sound) and the scene manager (records and logs the screen it loads).
using UnityEngine;

public class UISprite : Component { public string spriteName; }
public class UIButton : Component { public bool isEnabled = true; }

public static class MasterAudio {
	public static float MasterVolumeLevel, PlaylistMasterVolume;

	public static void PlaySound(string sound) {
		Debug.Log("sound " + sound + " at volume " + MasterVolumeLevel);
	}
}

public class SMGameEnvironment {
	public static readonly SMGameEnvironment Instance = new SMGameEnvironment();
	public SMSceneManager SceneManager = new SMSceneManager();
}

public class SMSceneManager {
	public string Screen; // the screen loaded last

	public void LoadScreen(string screen) {
		Screen = screen;
		Debug.Log("load screen " + screen);
	}
}
