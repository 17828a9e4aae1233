/*
 * Lets the player step through four cars, easing the camera along z to the chosen car's slot and
 * saving the choice as "Carname" every frame. The static carNumber is shared by every instance,
 * and the switch on gameObject.name lets one script serve each button. OnClick changes carNumber,
 * then swaps each car sprite between its active name and its stored normal name. OnClick relies on
 * Start having filled the sprite arrays.
 */
using UnityEngine;
using System.Collections.Generic;


public class CarSelection : MonoBehaviour {

	GameObject carButton1;
	GameObject carButton2;
	
	public GameObject _Camera;
	/// <summary>
	/// Only indices 1 to 4 are used, matching carNumber's range.
	/// </summary>
	private UISprite[] CarTexture = new UISprite[5];
	private UISprite[] CarTextureActive = new UISprite[5];
	private string[] TextureStoreName = new string[5];
	float posX;
	float posY;
	float posZ;
	
	Vector3 newPosition;
	public float smooth;	
	public static string player_car;
	public static int carNumber;	
	static Dictionary<string, int> dw;
	
	void Awake(){				
	}
	// Use this for initialization
	void Start () 
	{
		// camera defult position
		posX = _Camera.transform.position.x;
		posY = _Camera.transform.position.y;
		posZ = _Camera.transform.position.z;
		
		MasterAudio.MasterVolumeLevel = PlayerPrefs.GetFloat("SFXvoulme" );
		MasterAudio.PlaylistMasterVolume = PlayerPrefs.GetFloat("Musicvoulme");
		
		carButton1 = GameObject.Find("CarBttn1"); 
		carButton2 = GameObject.Find("CarBttn2"); 
				
		carNumber = PlayerPrefs.GetInt("PlayerCar");
		
		// Overwrites the saved value, so browsing always starts at car 1.
		carNumber = 1 ; // defult car 
		
		for (int i=1; i<=4; i++) {						
			UISprite normaltexture = GameObject.Find("Normal").GetComponent<UISprite>();
			// Index 0 is skipped because GetComponentsInChildren also returns the parent's own
			// UISprite first.
			CarTexture[i] = normaltexture.GetComponentsInChildren<UISprite>()[i];
			// Kept so the normal sprite can be restored after being swapped to the active one.
			TextureStoreName[i] = CarTexture[i].spriteName; 			
			
			UISprite activetexture = GameObject.Find("Active").GetComponent<UISprite>();
			CarTextureActive[i] = activetexture.GetComponentsInChildren<UISprite>()[i];
		}
		Debug.Log( CarTexture[1].spriteName + " " + CarTextureActive[1].spriteName );
	}
	
	// Update is called once per frame
	void Update () 
	{
		changeStat();            
	} 

	void changeStat()
	{
		//Note : this is my cars local position on defult setup . for reconfirming this value you can check prefabs setup
		Vector3 car1 = new Vector3(posX, posY , -21.1f);
		Vector3 car2 = new Vector3(posX, posY , -41.6f);
        Vector3 car3 = new Vector3(posX, posY ,- 61.0f);		
		Vector3 car4 = new Vector3(posX, posY ,- 81.0f);
		
		
		if (carNumber == 1) 
		{
			newPosition = car1 ;
			// At car 1 the previous button is disabled, and at car 4 the next button is.
			carButton1.GetComponent<UIButton>().isEnabled = false;
			carButton2.GetComponent<UIButton>().isEnabled = true;
			
			//derive carname from player car selection
			PlayerPrefs.SetString("Carname","car1");
		
		} 
		else if (carNumber == 2) 
		{
			newPosition = car2 ;
			carButton1.GetComponent<UIButton>().isEnabled = true;
			carButton2.GetComponent<UIButton>().isEnabled = true;
			
			PlayerPrefs.SetString("Carname","car2");
			
		}else if (carNumber == 3) 
		{
			newPosition = car3 ;
			carButton1.GetComponent<UIButton>().isEnabled = true;
			carButton2.GetComponent<UIButton>().isEnabled = true;
			PlayerPrefs.SetString("Carname","car3");
			
		}else if (carNumber == 4) 
		{
			newPosition = car4 ;
			carButton1.GetComponent<UIButton>().isEnabled = true;
			carButton2.GetComponent<UIButton>().isEnabled = false;
			PlayerPrefs.SetString("Carname","car4");
			
		}
		// Moving Camera to active car smoothly ...
		_Camera.transform.position = Vector3.Lerp(_Camera.transform.position, newPosition, smooth * Time.deltaTime);        	 
	}
	void OnClick()
    {
		switch(gameObject.name)
		{
			// Keeps carNumber within 1 to 4.
			case "CarBttn1" : if(carNumber > 1 ){carNumber-- ;} 
				MasterAudio.PlaySound("bttn_Click");
				break;
			case "CarBttn2" : if(carNumber < 4 ){carNumber++ ;} 
				MasterAudio.PlaySound("bttn_Click");
				break;
			case "Button_Back" : 
				MasterAudio.PlaySound("button");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("MainMenu");
				break;			
			case "Button_Drive" : 
				MasterAudio.PlaySound("button");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("LevelSelect");
				break;
			
		}		
			// Runs after every click, including Back and Drive.
			for (int i=1; i <= 4; i++) 
			{
				if(carNumber==i)
				{
					CarTexture[i].spriteName = CarTextureActive[i].spriteName; 
					Debug.Log(CarTexture[i].spriteName + " " + carNumber); 
				} 
				else 
				{			
					CarTexture[i].spriteName = TextureStoreName[i];
					Debug.Log(CarTexture[i].spriteName + " "+ carNumber +" "+ TextureStoreName[i]);
				} 			
			} 
            
	}
}
