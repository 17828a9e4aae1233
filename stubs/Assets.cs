// Stand-ins for the outside assets that CarSelection calls: NGUI's UISprite and UIButton, Master
// Audio (sound is a device here, so it logs each sound) and the scene manager (records and logs
// the screen it loads). Only the members the scripts call.
using UnityEngine;

public class UISprite : Component { public string spriteName; }
public class UIButton : Component { public bool isEnabled = true; }

public static class MasterAudio {
	public static float MasterVolumeLevel;
	public static float PlaylistMasterVolume;

	public static void PlaySound(string sound) {
		Debug.Log("sound " + sound + " at volume " + MasterVolumeLevel);
	}
}

public class SMGameEnvironment {
	public static readonly SMGameEnvironment Instance = new SMGameEnvironment();
	public SMSceneManager SceneManager = new SMSceneManager();
}

public class SMSceneManager {
	/// <summary>The screen loaded last.</summary>
	public string Screen;

	public void LoadScreen(string screen) {
		Screen = screen;
		Debug.Log("load screen " + screen);
	}
}
