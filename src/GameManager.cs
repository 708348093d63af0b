/*
 * Runs menu and in-level control for a car stunt game as a scene singleton. It activates the car
 * chosen in PlayerPrefs, keeps music and sound volumes and their on/off icons in line with the
 * "music" and "sound" preferences, and answers UI buttons for pausing, quitting, settings, level
 * choice and scene loads. PlayerPrefs are the shared state: handlers such as Sound and Music write
 * them, and Update reads them back every frame and re-applies them. Pause and Quit also step
 * counters that rotate through four AdsManager calls unless RemoveAllAds is set, and
 * OnRampButtonClick caps ramp spawning per level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{

	public GameObject PlayerCar1, PlayerCar2, PlayerCar3;
	public Transform playercar;
	/// <summary>
	/// Set true by NextLevelButton just before loading build index 0; being static, it keeps its
	/// value across that scene load.
	/// </summary>
	public    static bool modeselection ;
	public float time;
	public int nearMiss;
	public Text timeText,HightimeText,nearMissText, HighNearMissText;
	/// <summary>
	/// Assigned in Awake, so if more than one GameManager exists the last one awakened wins; other
	/// scripts reach the manager through this field.
	/// </summary>
	public static GameManager instance = null;
	public GameObject NearMissAnimation;
	public GameObject gamepause, QuitDialog, soundSetting;
	/// <summary>
	/// For sound and music, index 0 is the icon shown when that channel is off and index 1 when it
	/// is on, as Start, Update, Sound and Music all assume; IHL is the group that TurnIHLON and
	/// TurnIHLOFF switch together.
	/// </summary>
	public GameObject[] MenuUI, sound, music, IHL;
	public GameObject soundsContainer, trainHornSoundContainer, musicContainer,musicContainer1,CountDownObj;
	public bool resumee=false;
	public float countDown1, countDown2, countDown3;
	/// <summary>
	/// Left is set by Left and checked by Right to reveal madeby; both are cleared only in Start.
	/// </summary>
	public bool left, right;
	public GameObject madeby;
	public GameObject Timer;
   /// <summary>
   /// Chooses Play's route: false opens the store and car selection, true goes straight to
   /// UIManager's level selection.
   /// </summary>
   public bool Updatee=false;
	public GameObject levelselectionpanel, menupanel, mainmenu, gameplay, boosteffect, watchvideo, main, store, LockLevel2, LockLevel3, LockLevel4, LockLevel5, LockLevel6, LockLevel7, LockLevel8, LockLevel9, LockLevel10, LockLevel12, LockLevel13, LockLevel14, LockLevel15, LockLevel16, LockLevel17, LockLevel18, LockLevel19, LockLevel20,PlayBtn,glow;
	public GameObject modeselectionpanel;
	public int LevelNum;
	public GameObject[] LockLevelBtn;
	public Button[] Interect;
	int lvlClr;
	AudioSource AudioSource;
	/// <summary>
	/// Static like modeselection, so the value set in NextLevelButton survives the scene load it
	/// triggers.
	/// </summary>
	public static bool nextpressed;
         
	 
	 void Awake()
	{
		instance = this;
	}
	void Start()
	{

		// Looked up by tag because OnRampButtonClick broadcasts to it; if no object carries the
		// Player tag, this stays null.
		player = GameObject.FindGameObjectWithTag ("Player");


		// SelectedCar values 1 to 3 activate one car. A value of 0, which GetInt returns when the
		// key was never written, or any other value activates none, so the cars stay as placed in
		// the scene.
		if (PlayerPrefs.GetInt("SelectedCar") == 1) {
			PlayerCar1.SetActive(true);
		} else if (PlayerPrefs.GetInt("SelectedCar") == 2) {
			PlayerCar2.SetActive(true);
		} else if (PlayerPrefs.GetInt("SelectedCar") == 3) {
			PlayerCar3.SetActive(true);
		}

		AudioSource = GetComponent<AudioSource>();

		left = right = false;

		// An empty string means the key was never written, so a first launch counts as music on;
		// the same rule applies to sound below.
		if (PlayerPrefs.GetString ("music") == string.Empty || PlayerPrefs.GetString ("music") == "on") {
			musicContainer.GetComponent<AudioSource> ().volume = 1;
			musicContainer1.GetComponent<AudioSource> ().volume = 1;
			if (Application.loadedLevelName == "MainMenu") {
				music [1].SetActive (true);
				music [0].SetActive (false);
			}
		}else if(PlayerPrefs.GetString("music") == "off")
		{
			musicContainer.GetComponent<AudioSource> ().volume = 0;
			musicContainer1.GetComponent<AudioSource> ().volume = 0;
			if (Application.loadedLevelName == "MainMenu") {
				music [0].SetActive (true);
				music [1].SetActive (false);
			}
		}
		if (PlayerPrefs.GetString ("sound") == string.Empty || PlayerPrefs.GetString ("sound") == "on") {
			soundsContainer.SetActive (true);
			if(Application.loadedLevelName == "MainMenu")
			{
				trainHornSoundContainer.GetComponent<AudioSource> ().volume = 1;
			}
			// When the off icon is still showing while the preference says on, the icons are
			// flipped and the preference is rewritten and saved; Update repeats this check every
			// frame.
			if(sound [0].activeInHierarchy)
			{
				sound [0].SetActive (false);
				sound [1].SetActive (true);
				PlayerPrefs.SetString ("sound", "on");
				trainHornSoundContainer.GetComponent<AudioSource> ().volume = 1;
				PlayerPrefs.Save ();
			}
			PlayerPrefs.Save ();
		} else if (PlayerPrefs.GetString ("sound") == "off") {
			soundsContainer.SetActive (false);
			if(Application.loadedLevelName == "MainMenu")
			{
				trainHornSoundContainer.GetComponent<AudioSource> ().volume = 0;
			}
			if(sound [1].activeInHierarchy)
			{
				sound [1].SetActive (false);
				sound [0].SetActive (true);
				PlayerPrefs.SetString ("sound", "off");
				trainHornSoundContainer.GetComponent<AudioSource> ().volume = 0;
				PlayerPrefs.Save ();
			}
			PlayerPrefs.Save ();
			}

         Debug.Log("next=" + sec.next);
		// Forces the off icon on after the checks above. When sound is on, the next Update sees
		// sound[0] active, hides it and shows sound[1], so the icons settle within one frame.
		sound [0].SetActive (true);

	}
	public void RemoveAds()
	{
		// Only forwards the purchase request to the InappPurchases singleton; the RemoveAllAds
		// preference that gates ads in this class is not written here.
		InappPurchases.instance.Purchase(InappPurchases.removeAdId); 
	}
	/// <summary>
	/// Three independent camera groups, each cycled by its own SwitchCamera method and counter.
	/// </summary>
	public Camera[] CrowsCameras, CrowsCameras2,CrowsCameras3;

	/// <summary>
	/// The counters start at 0, so the first switch in a group shows index 1.
	/// </summary>
	int cam_nmbr, cam_nmbr2,cam_nmbr3;

	/// <summary>
	/// Increments first, enables only the camera equal to the new index and disables the rest, then
	/// wraps: after index 2 the counter becomes -1, so the next press lands on 0. With three
	/// cameras, successive presses show 1, 2, 0, 1, 2, 0.
	/// </summary>
	public void SwitchCamera()
	{
		cam_nmbr++;
		foreach (Camera cam in CrowsCameras)
		{
			if (cam == CrowsCameras[cam_nmbr])
			{
				cam.enabled = true;
			}
			else
			{
				cam.enabled = false;
			}
		}
		if (cam_nmbr >= 2)
		{
			cam_nmbr = -1;
		}
	}
	/// <summary>
	/// Same cycle as SwitchCamera, over CrowsCameras2 with its own counter.
	/// </summary>
	public void SwitchCamera2()
	{
		cam_nmbr2++;
		foreach (Camera cam in CrowsCameras2)
		{
			if (cam == CrowsCameras2[cam_nmbr2])
			{
				cam.enabled = true;
			}
			else
			{
				cam.enabled = false;
			}
		}
		if (cam_nmbr2 >= 2)
		{
			cam_nmbr2 = -1;
		}
	}
	/// <summary>
	/// Same cycle as SwitchCamera, over CrowsCameras3 with its own counter.
	/// </summary>
	public void SwitchCamera3()
	{
		cam_nmbr3++;
		foreach (Camera cam in CrowsCameras3)
		{
			if (cam == CrowsCameras3[cam_nmbr3])
			{
				cam.enabled = true;
			}
			else
			{
				cam.enabled = false;
			}
		}
		if (cam_nmbr3 >= 2)
		{
			cam_nmbr3 = -1;
		}
	}



	/// <summary>
	/// Each scene name maps to a cap on DeadTrigger.rampcount. Levels 1 to 10 allow counts up to 3,
	/// 5, 6, 7 and then one more per level up to 13, and Levels 11 to 20 repeat those caps. Under
	/// the cap, a ramp is generated through the ramp singleton and the player is messaged;
	/// DontRequireReceiver avoids an error when no component handles ramptextshow. Example: in
	/// Level 3 a ramp is still made at rampcount 6, while at 7 only the limit is logged. Scenes
	/// with other names do nothing.
	/// </summary>
	public void OnRampButtonClick()
	{

		if (Application.loadedLevelName == "Level 1")
		{

			Debug.Log("level is here" + LevelNum);

			if (DeadTrigger.rampcount <= 3)
			{
				ramp.instance.rampGenrator();
				player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
				Debug.Log("ramp genrate");
			}
			else
			{
				Debug.Log("Ramp Limit Over");
			}

		}

		else if (Application.loadedLevelName == "Level 2")
		{

			Debug.Log("level is here" + LevelNum);

			if (DeadTrigger.rampcount <= 5)
			{
				Debug.Log("ramp genrate");
				ramp.instance.rampGenrator();
				player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				Debug.Log("Ramp Limit Over");
			}


		}

		else if (Application.loadedLevelName == "Level 3")
		{

			Debug.Log("level is here" + LevelNum);
			Debug.Log("9ddddd for level 3 ramp");

			if (DeadTrigger.rampcount <= 6)
			{


				ramp.instance.rampGenrator();
				player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
				Debug.Log("9ddd   ramp genrate");
			}
			else
			{

				Debug.Log("Ramp Limit Over");

			}



		}
		else if (Application.loadedLevelName == "Level 4")
		{

			Debug.Log("level is here" + LevelNum);
			Debug.Log("9d one for level 4 ramp");

			if (DeadTrigger.rampcount <= 7)
			{


				ramp.instance.rampGenrator();
				player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
				Debug.Log(" 9d tworamp genrate");
			}
			else
			{

				Debug.Log("Ramp Limit Over");

			}




		}

	else if (Application.loadedLevelName == "Level 5")
			{
		if (DeadTrigger.rampcount <= 8)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 6")
			{
		if (DeadTrigger.rampcount <= 9)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}




	}
		else if (Application.loadedLevelName == "Level 7")
			{
		if (DeadTrigger.rampcount <= 10)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 8")
			{
		if (DeadTrigger.rampcount <= 11)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 9")
			{
		if (DeadTrigger.rampcount <= 12)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 10")
			{
		if (DeadTrigger.rampcount <= 13)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 11")
			{
		if (DeadTrigger.rampcount <= 3)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 12")
			{
		if (DeadTrigger.rampcount <= 5)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 13")
			{
		if (DeadTrigger.rampcount <= 6)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 14")
			{
		if (DeadTrigger.rampcount <= 7)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
		else if (Application.loadedLevelName == "Level 15")
			{
		if (DeadTrigger.rampcount <= 8) {


			ramp.instance.rampGenrator ();
			Debug.LogError ("ramp genrate");
			player.BroadcastMessage ("ramptextshow", SendMessageOptions.DontRequireReceiver);
		} else {
			Debug.Log ("Ramp Limit Over");
		}
	} 
			else if (Application.loadedLevelName == "Level 16")
				{
		if (DeadTrigger.rampcount <= 9)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
				else if (Application.loadedLevelName == "Level 17")
					{
		if (DeadTrigger.rampcount <= 10)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
					else if (Application.loadedLevelName == "Level 18")
						{
		if (DeadTrigger.rampcount <= 11)
		{


			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else{
			Debug.Log("Ramp Limit Over");

		}



	}
						else if (Application.loadedLevelName == "Level 19")
							{
		if (DeadTrigger.rampcount <= 12)
		{
			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			player.BroadcastMessage("ramptextshow", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}
							else if (Application.loadedLevelName == "Level 20")
								{
		// Unlike the other levels, Level 20 writes the count followed by 13 into DeadTrigger's
		// ramp text itself instead of broadcasting ramptextshow.
		if (DeadTrigger.rampcount <= 13)
		{
			ramp.instance.rampGenrator();
			Debug.LogError("ramp genrate");
			DeadTrigger.instance.ramptext.text = DeadTrigger.rampcount + " 13";
		}
		else
		{
			Debug.Log("Ramp Limit Over");

		}



	}


}
	/// <summary>
	/// Stores the chosen level under the Level key before loading the Splash scene, so later scenes
	/// can read it from PlayerPrefs.
	/// </summary>
	public void LevelSlection(int Level)

	{
		LevelNum = Level;
		PlayerPrefs.SetInt("Level", LevelNum);
		Application.LoadLevel("Splash");
		StoreManager.instance.carSeletion.SetActive(false);
		

		Debug.Log("level is" + Level);


	}




	public GameObject soundSetting1,s1,s2,s3;

	public GameObject player;


	/// <summary>
	/// Re-reads both preferences every frame and re-applies volumes and icons, so changes made by
	/// Sound, Music or other scripts take effect without calling anything here.
	/// </summary>
	void Update()
	{

		if (PlayerPrefs.GetString("music") == string.Empty || PlayerPrefs.GetString("music") == "on") {
			musicContainer.GetComponent<AudioSource> ().volume = 1;
			// Music only sets musicContainer's volume, so this line is what brings musicContainer1
			// into line, one frame later.
			musicContainer1.GetComponent<AudioSource> ().volume = 1;
			if (Application.loadedLevelName == "MainMenu") {
				music [1].SetActive (true);
				music [0].SetActive (false);
			}
		}else if(PlayerPrefs.GetString("music") == "off")
		{
			musicContainer.GetComponent<AudioSource> ().volume = 0;
			musicContainer1.GetComponent<AudioSource> ().volume = 0;
			if (Application.loadedLevelName == "MainMenu") {
				music [0].SetActive (true);
				music [1].SetActive (false);
			}
		}
		if (PlayerPrefs.GetString ("sound") == string.Empty || PlayerPrefs.GetString ("sound") == "on") {
			soundsContainer.SetActive (true);
			if(Application.loadedLevelName == "MainMenu")
			{
				trainHornSoundContainer.GetComponent<AudioSource> ().volume = 1;
			}

			if(sound [0].activeInHierarchy)
			{
				sound [0].SetActive (false);
				sound [1].SetActive (true);
				PlayerPrefs.SetString ("sound", "on");
				trainHornSoundContainer.GetComponent<AudioSource> ().volume = 1;
				PlayerPrefs.Save ();
			}
		} else if (PlayerPrefs.GetString ("sound") == "off") {
			soundsContainer.SetActive (false);
			if(Application.loadedLevelName == "MainMenu")
			{
				trainHornSoundContainer.GetComponent<AudioSource> ().volume =  0;
			}
			if(sound [1].activeInHierarchy)
			{
				sound [1].SetActive (false);
				sound [0].SetActive (true);
				PlayerPrefs.SetString ("sound", "off");
				trainHornSoundContainer.GetComponent<AudioSource> ().volume = 0;
				PlayerPrefs.Save ();
			}
		}
		// Saves PlayerPrefs every frame, whether or not anything changed.
		PlayerPrefs.Save ();

		// Unity also reports the Android back button as Escape. In the scene named Level 1, it
		// toggles pause unless BikeAnimation reports a failure. In MainMenu with level selection
		// closed, it either closes settings or runs Quit. Other scenes ignore it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(Application.loadedLevelName == "Level 1")
			{
				if (!gamepause.activeInHierarchy && !BikeAnimation.instance.isFailed) {

					Pause ();



				} else if (gamepause.activeInHierarchy) {
					Resume ();
				}
			}
			else if(Application.loadedLevelName == "MainMenu" && !levelselectionpanel.activeInHierarchy)
			{
				if(!soundSetting.activeInHierarchy)
				{
					Quit ();
				}
				else if(soundSetting.activeInHierarchy)
				{
					soundSetting.SetActive (false);
					OnMenuUI ();
				}
			}
		}

		// The s1 to s3 markers follow SelectedCar every frame; any other value leaves them as they
		// were.
		if(PlayerPrefs.GetInt("SelectedCar") == 1)
		{
			s1.SetActive (true);
			s2.SetActive (false);
			s3.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("SelectedCar") == 2)
		{
			s1.SetActive (false);
			s2.SetActive (true);
			s3.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("SelectedCar") == 3)
		{
			s1.SetActive (false);
			s2.SetActive (false);
			s3.SetActive (true);
		}

	}




	/// <summary>
	/// Does nothing when settings are already open. The banner is shown only while RemoveAllAds is
	/// 0, which is also what GetInt returns when the key was never set.
	/// </summary>
	public void Setting()
	{
		if (!soundSetting.activeInHierarchy) {
			soundSetting.SetActive (true);
			mainmenu.SetActive (false);
			if (PlayerPrefs.GetInt ("RemoveAllAds") == 0) {
				AdsManager.Instance.showBanner();
			}
		}
	}
	/// <summary>
	/// Swaps the watch-video offer for DeadTrigger's level-failed panel.
	/// </summary>
	public void respawncross()
	{
		

		DeadTrigger.instance.levelfailed.SetActive (true);
		watchvideo.SetActive (false);
	}
	public void SettingCross()
	{
		OnMenuUI ();
		soundSetting.SetActive (false);
		AdsManager.Instance.hideBanner();
	}
	public void QuitCross()
	{
		QuitDialog.SetActive (false);
		OnMenuUI ();
		AdsManager.Instance.hideBanner();
	}
	/// <summary>
	/// Reloads the current scene by index. Time.timeScale must be reset because Pause sets it to 0
	/// and a scene load does not restore it.
	/// </summary>
	public void Restart()
	{
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		AdsManager.Instance.hideBanner();
	}
	/// <summary>
	/// Freezes play by setting Time.timeScale to 0, which also stalls scaled-time Invoke calls such
	/// as the one in EnableNearMiss. Unless RemoveAllAds is set, PauseAdsShow is incremented and
	/// picks one of four ad calls for values 1 to 4. At 4 it is reset to 0, so the next pause gives
	/// 1 again. Example: a stored 3 becomes 4, runs the fourth branch and is saved as 0.
	/// </summary>
	public void Pause()
	{
		Timer.SetActive (false);
		gamepause.SetActive (true);
		gameplay.SetActive (false);
		// This check only logs; music volume is left to Update.
		if(PlayerPrefs.GetString("music") == string.Empty || PlayerPrefs.GetString("music") == "on")
		{
			Debug.Log("on pause music of ");
		}

		Time.timeScale = 0;
		if (PlayerPrefs.GetInt ("RemoveAllAds") == 0) {
			PlayerPrefs.SetInt ("PauseAdsShow", PlayerPrefs.GetInt ("PauseAdsShow") + 1); 
			AdsManager.Instance.showBanner ();
				if (PlayerPrefs.GetInt ("PauseAdsShow") == 1) {
					print ("show admob ads");
					AdsManager.Instance.ShowInterstitail ();
				} else if (PlayerPrefs.GetInt ("PauseAdsShow") == 2) {
					print ("show heyzap ads");
					AdsManager.Instance.showHeyzapUnityApplovin ();
				} else if (PlayerPrefs.GetInt ("PauseAdsShow") == 3) {
					print ("show unityads ads");
					AdsManager.Instance.ShowInterstitail ();
					AdsManager.Instance.showUnityHeyzapApplovin ();
				} else if (PlayerPrefs.GetInt ("PauseAdsShow") == 4) {
					print ("show applovin ads");
					PlayerPrefs.SetInt ("PauseAdsShow", 0); 
					AdsManager.Instance.ShowAppLovin ();
				}
			
		}
	}
	/// <summary>
	/// Reverses Pause and also turns the IHL group and main menu back on and hides the banner.
	/// </summary>
	public void Resume()
	{
		gameplay.SetActive (true);
		Timer.SetActive (true);
		gamepause.SetActive (false);
		Time.timeScale = 1;
		TurnIHLON ();
		OnMenuUI ();
		AdsManager.Instance.hideBanner ();
	}
	public void Play()
	{
		
		
		if (!Updatee) {
			main.SetActive (false);
			store.SetActive (true);
			 StoreManager.instance.carSeletion.SetActive (true);

			menupanel.SetActive(false);
		} else if (Updatee) {
			UIManager.instance.SelectLevel();
		}
	}
	/// <summary>
	/// PlayerPrefs are saved before loading build index 0 so that Mode 1 is on disk when the new
	/// scene starts; the static flags carry over on their own.
	/// </summary>
	public void NextLevelButton()
	{
		nextpressed = true;
		PlayerPrefs.SetInt ("Mode",1);

		PlayerPrefs.Save ();
		modeselection = true;
		Application.LoadLevel(0);
         if (PlayerPrefs.GetInt("RemoveAllAds") == 0)
         {
             AdsManager.Instance.showBanner();
         }
	}
	public void backtomenu()
	{
		levelselectionpanel.SetActive (false);
	}
	public void backtomain()
	{
		soundSetting.SetActive (false);
		OnMenuUI ();
	}
	public void Playy()
	{
		Application.LoadLevel("Splash");
	}
	public void Home()
	{
		Application.LoadLevel("MainMenu");
		AdsManager.Instance.hideBanner();
	}
	public void Exit()
	{
		Application.Quit();
	}
	/// <summary>
	/// Opens the quit dialog only when neither it nor the store is showing, hiding the menu and car
	/// selection; a call while the dialog is open closes it. With the store open and the dialog
	/// closed, nothing happens. QuitAdsShow rotates through the same four ad calls as PauseAdsShow
	/// in Pause, but with its own counter.
	/// </summary>
	public void Quit()
	{
		
		if (!QuitDialog.activeInHierarchy && !store.activeInHierarchy) {
			QuitDialog.SetActive (true);
			OffMenuUI ();
			mainmenu.SetActive (false);
			StoreManager.instance.carSeletion.SetActive (false);
			if (PlayerPrefs.GetInt ("RemoveAllAds") == 0) {
				PlayerPrefs.SetInt ("QuitAdsShow", PlayerPrefs.GetInt ("QuitAdsShow") + 1); 
				AdsManager.Instance.showBanner ();
			
				if (PlayerPrefs.GetInt ("QuitAdsShow") == 1) {
					print ("show admob ads");
					AdsManager.Instance.ShowInterstitail();
				} else if (PlayerPrefs.GetInt ("QuitAdsShow") == 2) {
					print ("show heyzap ads");
					AdsManager.Instance.showHeyzapUnityApplovin();
				} else if (PlayerPrefs.GetInt ("QuitAdsShow") == 3) {
					print ("show unityads ads");
					AdsManager.Instance.ShowInterstitail();
					AdsManager.Instance.showUnityHeyzapApplovin();
				}else if (PlayerPrefs.GetInt ("QuitAdsShow") == 4) {
					print ("show applovin ads");
					PlayerPrefs.SetInt ("QuitAdsShow", 0); 
					AdsManager.Instance.ShowAppLovin();
				}

			
			}
		} else if (QuitDialog.activeInHierarchy) {
			QuitDialog.SetActive (false);
			OnMenuUI ();
			mainmenu.SetActive (true);
			AdsManager.Instance.hideBanner ();
		}
	}
	/// <summary>
	/// Sets mainmenu once per element of MenuUI, leaving the elements themselves unchanged; with an
	/// empty MenuUI array, mainmenu is not touched. OnMenuUI follows the same pattern.
	/// </summary>
	public void OffMenuUI()
	{
		
		foreach (GameObject g in MenuUI) {
			mainmenu.SetActive (false);
		}
	}
	public void OnMenuUI()
	{
		foreach (GameObject g in MenuUI) {
			mainmenu.SetActive (true);
		}
	}
	/// <summary>
	/// Flips whichever icon is showing and saves the matching preference; soundsContainer itself
	/// follows in the next Update. With neither icon active, nothing changes.
	/// </summary>
	public void Sound()
	{
		if(sound [0].activeInHierarchy)
		{
			sound [0].SetActive (false);
			sound [1].SetActive (true);
			PlayerPrefs.SetString ("sound", "on");
			trainHornSoundContainer.GetComponent<AudioSource> ().volume = 1;
			PlayerPrefs.Save ();
		}else if(sound [1].activeInHierarchy)
		{
			sound [1].SetActive (false);
			sound [0].SetActive (true);
			PlayerPrefs.SetString ("sound", "off");
			trainHornSoundContainer.GetComponent<AudioSource> ().volume = 0;
			PlayerPrefs.Save ();
		}
	}
	/// <summary>
	/// Flips the music icons the same way and sets musicContainer directly, while Update later
	/// applies the saved preference to musicContainer1 as well.
	/// </summary>
	public void Music()
	{
		if (music [0].activeInHierarchy)
		{
			music [0].SetActive (false);
			music [1].SetActive (true);
			PlayerPrefs.SetString ("music", "on");
			PlayerPrefs.Save ();
			musicContainer.GetComponent<AudioSource> ().volume = 1;
		} else if (music [1].activeInHierarchy)
		{
			music [1].SetActive (false);
			music [0].SetActive (true);
			PlayerPrefs.SetString ("music", "off");
			PlayerPrefs.Save ();
			musicContainer.GetComponent<AudioSource> ().volume = 0;
		}
	}
	/// <summary>
	/// Counts a near miss, saves the running count under Miss, and raises highMiss when the count
	/// reaches or passes it, so a tie rewrites the same value. Example: with highMiss 4 and
	/// nearMiss going from 3 to 4, the high text shows 4. The animation is hidden after one second
	/// through Invoke by method name, so renaming DisableNearMiss breaks that call.
	/// </summary>
	public void EnableNearMiss()
	{
		NearMissAnimation.SetActive (true);
		nearMiss++;
		PlayerPrefs.SetInt ("Miss", nearMiss);
		nearMissText.text = "Near Miss: " + nearMiss;
		if( PlayerPrefs.GetInt("Miss") >= PlayerPrefs.GetInt("highMiss"))
		{
			HighNearMissText.text = "High Near Miss: " + PlayerPrefs.GetInt("Miss");
			PlayerPrefs.SetInt ("highMiss", PlayerPrefs.GetInt ("Miss"));
		}
		Invoke ("DisableNearMiss", 1f);
	}
	public void DisableNearMiss()
	{
		NearMissAnimation.SetActive (false);
	}
	public void TurnIHLOFF()
	{
		foreach (GameObject g in IHL) {
			g.SetActive (false);
		}
	}
	public void TurnIHLON()
	{
		foreach (GameObject g in IHL) {
			g.SetActive (true);
		}
	}
	public void Left()
	{
		left = true;
	}
	/// <summary>
	/// Shows madeby only after Left has been called. Left then stays true until Start runs in a new
	/// scene, so later Right calls show it without another Left.
	/// </summary>
	public void Right()
	{
		if (left) {
			madeby.SetActive (true);

		}

	}
	/// <summary>
	/// Both release handlers only hide madeby; neither clears left.
	/// </summary>
	public void LeftFalse()
	{
		madeby.SetActive (false);
	}
	public void RightFalse()
	{
		madeby.SetActive (false);
	}
	/// <summary>
	/// Passes a fixed title and store link to the SocialNetworks helper.
	/// </summary>
	public void Share()
	{
		SocialNetworks.ShareURL ("Marvelous Hot Wheels Car Stunts"," https://play.google.com/store/apps/details?id=com.example.carstunts ");
	}
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}

}
