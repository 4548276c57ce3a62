/*
 * Drives the main menu scene. ShowPanel keeps one panel visible at a time, saved currency and
 * settings are mirrored into the UI, and every player choice is written straight back to
 * PlayerPrefs. Start seeds the first-run defaults before reading back music, sound and quality, so
 * a fresh profile starts with music and sound on and quality level 0. Shop buttons open the shop
 * as an overlay rather than through ShowPanel. Several buttons forward to methods on the Android
 * activity through JNI, and the Success methods that credit free rewards are not called from this
 * class.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance to reach Awake; later copies destroy their own GameObject, so
	/// Instance keeps pointing at the first.
	/// </summary>
	public static MainMenuManager Instance;

	public GameObject firstTimePanel;

	public GameObject mainMenuPanel;

	public GameObject levelSelectionPanel;

	public GameObject modeSelectionPanel;

	public GameObject quitPanel;

	public GameObject profilePanel;

	public GameObject settingPanel;

	public GameObject dailyRewardPanel;

	public GameObject shopPanel;

	public GameObject spinWheelPanel;

	public GameObject weaponSelectionPanel;

	public GameObject megaBundlePanel;

	public GameObject musicOFFButton;

	public GameObject soundOFFButton;

	public Text cashText;

	public Text goldText;

	public Text energyText;

	public Text saveText;

	public string[] saveTexts;

	public Toggle low;

	public Toggle medium;

	public Toggle high;

	private AudioSource backgroundMusic;

	[HideInInspector]
	public bool freeCash;
	[HideInInspector]
	public bool freeGold;
	[HideInInspector]
	public bool freeEnergy;



	void Awake()
	{
		if (Instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			Instance = this;
		}



		

		// Needs an active object named BackgroundMusic with an AudioSource in the scene; otherwise
		// Find returns null and this throws.
		backgroundMusic = GameObject.Find("BackgroundMusic").GetComponent<AudioSource>();

		// The integer Random.Range excludes its upper bound, so the index runs from 0 to Length -
		// 1. An empty array still yields 0 and throws.
		saveText.text = saveTexts[Random.Range(0, saveTexts.Length)];
	}

	void Start()
	{
		// A value of 1 opens mode selection directly. Resetting it to 0 first makes it a one-shot
		// signal for this load.
		if (PlayerPrefs.GetInt("NEXTBUTTONPRESSED").Equals(1))
		{
			PlayerPrefs.SetInt("NEXTBUTTONPRESSED", 0);
			ShowPanel(modeSelectionPanel);
		}

		// Missing keys read as 0, so a new profile shows zeros until the first-time reward is
		// collected.
		UpdateText();

		// A missing FIRSTTIME key reads as 0, so this block runs once per fresh set of PlayerPrefs
		// and never again.
		if (PlayerPrefs.GetInt("FIRSTTIME").Equals(0))
		{
			PlayerPrefs.SetInt("FIRSTTIME", 1);

			PlayerPrefs.SetInt("MUSIC", 1);
			PlayerPrefs.SetInt("SOUND", 1);

			PlayerPrefs.SetInt("QUALITY", 0);

			// The M1911 starts equipped and selected as weapon 1. SELECTEDWEAPONFORUPGRADE uses
			// its name, while the other keys use its number.
			PlayerPrefs.SetInt("M1911Equipped", 1);
			PlayerPrefs.SetString("SELECTEDWEAPONFORUPGRADE", "M1911");
			PlayerPrefs.SetInt("SELECTEDWEAPON", 1);
			PlayerPrefs.SetInt("1Equipped", 1);
			PlayerPrefs.SetInt("SHIELDCOUNT", 1);


			// Every weapon starts at damage, bullets and range level 1. Burst starts at 0 for the
			// first seven weapons (M1911 to MK16) and at 1 for the last five (AS50 to MSR).
			PlayerPrefs.SetInt("M1911DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("M1911BURSTLEVEL", 0);
			PlayerPrefs.SetInt("M1911BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("M1911RANGELEVEL", 1);

			PlayerPrefs.SetInt("ShotgunDAMAGELEVEL", 1);
			PlayerPrefs.SetInt("ShotgunBURSTLEVEL", 0);
			PlayerPrefs.SetInt("ShotgunBULLETSLEVEL", 1);
			PlayerPrefs.SetInt("ShotgunRANGELEVEL", 1);

			PlayerPrefs.SetInt("MP5DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("MP5BURSTLEVEL", 0);
			PlayerPrefs.SetInt("MP5BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("MP5RANGELEVEL", 1);

			PlayerPrefs.SetInt("AK47DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("AK47BURSTLEVEL", 0);
			PlayerPrefs.SetInt("AK47BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("AK47RANGELEVEL", 1);

			PlayerPrefs.SetInt("M4DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("M4BURSTLEVEL", 0);
			PlayerPrefs.SetInt("M4BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("M4RANGELEVEL", 1);

			PlayerPrefs.SetInt("C46DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("C46BURSTLEVEL", 0);
			PlayerPrefs.SetInt("C46BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("C46RANGELEVEL", 1);

			PlayerPrefs.SetInt("MK16DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("MK16BURSTLEVEL", 0);
			PlayerPrefs.SetInt("MK16BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("MK16RANGELEVEL", 1);

			PlayerPrefs.SetInt("AS50DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("AS50BURSTLEVEL", 1);
			PlayerPrefs.SetInt("AS50BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("AS50RANGELEVEL", 1);

			PlayerPrefs.SetInt("S32ADAMAGELEVEL", 1);
			PlayerPrefs.SetInt("S32ABURSTLEVEL", 1);
			PlayerPrefs.SetInt("S32ABULLETSLEVEL", 1);
			PlayerPrefs.SetInt("S32ARANGELEVEL", 1);

			PlayerPrefs.SetInt("KSR29DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("KSR29BURSTLEVEL", 1);
			PlayerPrefs.SetInt("KSR29BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("KSR29RANGELEVEL", 1);

			PlayerPrefs.SetInt("DragonOvDAMAGELEVEL", 1);
			PlayerPrefs.SetInt("DragonOvBURSTLEVEL", 1);
			PlayerPrefs.SetInt("DragonOvBULLETSLEVEL", 1);
			PlayerPrefs.SetInt("DragonOvRANGELEVEL", 1);

			PlayerPrefs.SetInt("MSRDAMAGELEVEL", 1);
			PlayerPrefs.SetInt("MSRBURSTLEVEL", 1);
			PlayerPrefs.SetInt("MSRBULLETSLEVEL", 1);
			PlayerPrefs.SetInt("MSRRANGELEVEL", 1);

			// Called after the mode-selection jump above, so on a first run the first-time panel
			// is the one left visible.
			ShowPanel(firstTimePanel);
		}

		// Any value other than 1 counts as off. An active OFF button is the visible sign of muted
		// music, and _MusicButton later reads it back as the current state.
		if (PlayerPrefs.GetInt("MUSIC").Equals(1))
		{
			musicOFFButton.SetActive(false);
			backgroundMusic.mute = false;
		}
		else
		{
			musicOFFButton.SetActive(true);
			backgroundMusic.mute = true;
		}

		// Only the button is updated here; MusicController rereads SOUND before each clip it
		// plays.
		if (PlayerPrefs.GetInt("SOUND").Equals(1))
		{
			soundOFFButton.SetActive(false);
		}
		else
		{
			soundOFFButton.SetActive(true);
		}

		// Values 0 to 2 each tick one toggle. Any other saved value is still applied as a quality
		// level but leaves the toggles as the scene has them.
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("QUALITY"));
		switch (PlayerPrefs.GetInt("QUALITY"))
		{
			case 0:
				low.isOn = true;
				medium.isOn = false;
				high.isOn = false;
				break;
			case 1:
				low.isOn = false;
				medium.isOn = true;
				high.isOn = false;
				break;
			case 2:
				low.isOn = false;
				medium.isOn = false;
				high.isOn = true;
				break;
		}
	}

	/// <summary>
	/// Hides the eleven listed panels and then activates the requested one, so passing any of them
	/// shows that panel alone. weaponSelectionPanel is not in the list and keeps its state.
	/// </summary>
	private void ShowPanel(GameObject panelToShow)
	{
		Debug.Log("showChapin");

		mainMenuPanel.SetActive(false);
		firstTimePanel.SetActive(false);
		settingPanel.SetActive(false);
		quitPanel.SetActive(false);
		shopPanel.SetActive(false);
		dailyRewardPanel.SetActive(false);
		spinWheelPanel.SetActive(false);
		levelSelectionPanel.SetActive(false);
		modeSelectionPanel.SetActive(false);
		profilePanel.SetActive(false);
		megaBundlePanel.SetActive(false);

		panelToShow.SetActive(true);
	}

	/// <summary>
	/// Keys never written read as 0.
	/// </summary>
	public void UpdateText()
	{
		cashText.text = PlayerPrefs.GetInt("CASH").ToString();
		goldText.text = PlayerPrefs.GetInt("GOLD").ToString();
		energyText.text = PlayerPrefs.GetInt("ENERGY").ToString();
	}

	/// <summary>
	/// Adds 250 cash, 30 gold, 4 grenades, 6 health kits and 50 energy to whatever is saved, so a
	/// fresh profile then shows 250, 30 and 50. UpdateText must follow the writes for the display
	/// to change.
	/// </summary>
	public void _CollectFirstTimeRewardButton()
	{
		MusicController.Instance.PlayBonusSound();
        ShowPanel(mainMenuPanel);
        PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 250);
        PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 30);
        PlayerPrefs.SetInt("GRENADE", PlayerPrefs.GetInt("GRENADE") + 4);
        PlayerPrefs.SetInt("HEALTHKIT", PlayerPrefs.GetInt("HEALTHKIT") + 6);
        PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 50);
        UpdateText();
    }

	/// <summary>
	/// Stores the string as given, including an empty one; PlayerProfile reads and writes the same
	/// key.
	/// </summary>
	public void _SetPlayerName(string name)
	{
		PlayerPrefs.SetString("PLAYERNAME", name);
	}

	public void _PlayButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(modeSelectionPanel);
	}

	public void _SettingButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(settingPanel);
	}

	/// <summary>
	/// The index is whatever the calling toggle passes. It is saved so Start can reapply it and
	/// tick the matching toggle on the next load.
	/// </summary>
	public void _SetQualitySetting(int index)
	{
		MusicController.Instance.PlayButtonSound();
		QualitySettings.SetQualityLevel(index);
		PlayerPrefs.SetInt("QUALITY", index);
	}

	public void _ProfileButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(profilePanel);
	}

	/// <summary>
	/// The parameter hides the field of the same name, and its active state is taken as the current
	/// setting. An inactive OFF button means music is playing, so the click turns it off.
	/// </summary>
	public void _MusicButton(GameObject musicOFFButton)
	{
		MusicController.Instance.PlayButtonSound();
		if (!musicOFFButton.activeSelf)
		{
			PlayerPrefs.SetInt("MUSIC", 0);
			musicOFFButton.SetActive(true);
			backgroundMusic.mute = true;
		}
		else
		{
			PlayerPrefs.SetInt("MUSIC", 1);
			musicOFFButton.SetActive(false);
			backgroundMusic.mute = false;
		}
	}

	/// <summary>
	/// The click sound plays after SOUND is saved, and MusicController checks SOUND before playing.
	/// As a result, switching sound off is silent, while switching it on is heard.
	/// </summary>
	public void _SoundButton(GameObject soundOFFButton)
	{
		if (!soundOFFButton.activeSelf)
		{
			PlayerPrefs.SetInt("SOUND", 0);
			soundOFFButton.SetActive(true);

		}
		else
		{
			PlayerPrefs.SetInt("SOUND", 1);
			soundOFFButton.SetActive(false);
		}
		MusicController.Instance.PlayButtonSound();
	}

	public void _PrivacyButton()
	{
		// Opens the privacy policy page in the system browser.
		Application.OpenURL("https://studio.example/privacy-policy/");
	}

	public void _QuitButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(quitPanel);
	}

	public void _YesButton()
	{
		// Application.Quit has no effect in the editor.
		Application.Quit();
	}


	/// <summary>
	/// Opens the shop on top of the current panel instead of through ShowPanel, so the panel
	/// underneath stays active. If the weapon panel is showing, its shop and upgrade components
	/// stay disabled until _BackFromShopButton enables them. Both components must be on that panel,
	/// or GetComponent returns null and this throws.
	/// </summary>
	public void _ShopButton()
	{
		MusicController.Instance.PlayButtonSound();

		Debug.Log("showChapin");

		// The using blocks dispose the JNI references to the player class and its current activity
		// after the single call.
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("ShowChapin");
			}
		}

		if (weaponSelectionPanel.activeInHierarchy)
		{
			weaponSelectionPanel.GetComponent<WeaponShopManager>().enabled = false;
			weaponSelectionPanel.GetComponent<WeaponUpgradeManager>().enabled = false;
		}

		shopPanel.SetActive(true);
	}

	public void _DailyBonusButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(dailyRewardPanel);
	}

	public void _SpinWheelButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(spinWheelPanel);

	}

	public void _BackToMainMenu()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(mainMenuPanel);
	}

	/// <summary>
	/// Mirrors _ShopButton: it re-enables the weapon panel's components if that panel is active and
	/// closes the shop overlay without touching the other panels.
	/// </summary>
	public void _BackFromShopButton()
	{
		MusicController.Instance.PlayButtonSound();

		Debug.Log("showChapin");

		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("ShowChapin");
			}
		}

		if (weaponSelectionPanel.activeInHierarchy)
		{
			weaponSelectionPanel.GetComponent<WeaponShopManager>().enabled = true;
			weaponSelectionPanel.GetComponent<WeaponUpgradeManager>().enabled = true;
		}

		shopPanel.SetActive(false);
	}

	public void _BackFromMegaBundleButton()
	{
		MusicController.Instance.PlayButtonSound();
		ShowPanel(mainMenuPanel);
	}


	/// <summary>
	/// Only asks the Android activity to run FreeCashButton. The 1000 cash is added in
	/// FreeCashButtonSuccess, which nothing in this class calls.
	/// </summary>
	public void _FreeCashButton()
	{

		Debug.Log("showChapin");

		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				activity.Call("FreeCashButton");
			}
		}
	}

	/// <summary>
	/// Adds 1000 cash and refreshes only the cash text. It then reuses _BackFromShopButton, which
	/// also plays the button sound, calls ShowChapin again and closes the shop.
	/// </summary>
	public void FreeCashButtonSuccess()
	{
		PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 1000);
		cashText.text = PlayerPrefs.GetInt("CASH").ToString();
		_BackFromShopButton();
	}

	public void _FreeGoldButton()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("FreeGoldButton");
			}
		}
		
	}

	/// <summary>
	/// Same flow as FreeCashButtonSuccess, with 150 gold.
	/// </summary>
	public void FreeGoldButtonSuccess()
	{
		PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 150);
		goldText.text = PlayerPrefs.GetInt("GOLD").ToString();
		_BackFromShopButton();
	}

	public void _FreeEnergyButton()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("FreeEnergyButton");
			}
		}
	}

	/// <summary>
	/// Same flow, with 100 energy.
	/// </summary>
	public void FreeEnergyButtonSuccess()
	{
		PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 100);
		energyText.text = PlayerPrefs.GetInt("ENERGY").ToString();
		_BackFromShopButton();
	}

	/// <summary>
	/// This and the methods below only forward a call to the named activity method; none of them
	/// changes PlayerPrefs or the UI here.
	/// </summary>
	public void MoreButton()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("MoreGame");
			}
		}
	}

	public void ExitGame()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("ExitGame");
			}
		}
	}

	public void _CashBundle()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("CashBundle");
			}
		}
	}

	public void _GoldBundle()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("GoldBundle");
			}
		}
	}

	public void _EnergyBundle()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("EnergyBundle");
			}
		}
	}

	public void _MegaBundle()
	{
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{

				activity.Call("MegaBundle");
			}
		}
	}

}
