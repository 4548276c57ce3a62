using UnityEngine;

/// <summary>
/// Drives the level grid for the chosen mode: unlock icons, the mission briefing, and the move on
/// to weapon selection.
/// </summary>
public class LevelSelectionManager : MonoBehaviour
{
    public GameObject modeSelectionPanel;

    public GameObject levelSelectionPanel;

    public GameObject weaponSelectionPanel;

    public GameObject level1_10Panel;

    public GameObject level11_20Panel;

    public GameObject level21_30Panel;

    public GameObject[] levels;

    public GameObject nextButton;

    public GameObject missionInfoText;

    public TextTyper textTyper;

    /// <summary>
    /// Runs every time the panel opens, so the Next button stays hidden until a playable level is
    /// picked again.
    /// </summary>
    void OnEnable()
    {
        nextButton.SetActive(false);
        InitLevels();
    }

    private void InitLevels()
    {
        // Sets LEVEL-1 through LEVEL-21 to 1 on every open, so the unlock check below treats those
        // levels as unlocked.
        for (int i = 1; i < 22; i++)
        {
            PlayerPrefs.SetInt("LEVEL-" + i, 1);
        }
        
        // Starts at 2 because slot 1 is never shown as locked. Element i-1 holds level i, and each
        // level object needs a child named "LockImage".
        for (int i = 2; i <= levels.Length; i++)
        {
            if (PlayerPrefs.GetInt("LEVEL-" + i).Equals(1))
            {
                levels[i - 1].transform.Find("LockImage").gameObject.SetActive(false);
            }
        }

        PlayerPrefs.SetInt("LEVEL-1", 1);



        // Only the panel for the selected mode is shown. A mode index outside 1 to 3 leaves all
        // three panels as they were.
        switch (PlayerPrefs.GetInt("SELECTEDMODEINDEX"))
        {
            case 1:
                level1_10Panel.SetActive(true);
                level11_20Panel.SetActive(false);
                level21_30Panel.SetActive(false);
                break;
            case 2:
                level1_10Panel.SetActive(false);
                level11_20Panel.SetActive(true);
                level21_30Panel.SetActive(false);
                break;
            case 3:
                level1_10Panel.SetActive(false);
                level11_20Panel.SetActive(false);
                level21_30Panel.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Asks the Android activity to run its "ShowChapin" method before the panel switch. On other
    /// platforms the JNI call is unavailable.
    /// </summary>
    private void ShowPanel(GameObject panelToShow)
    {
        Debug.Log("showChapin");

        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("ShowChapin");
            }
        }

        modeSelectionPanel.SetActive(false);
        levelSelectionPanel.SetActive(false);
        weaponSelectionPanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    /// <summary>
    /// The selected index is saved even for a locked level, so LevelLoadingManager reads whatever
    /// level was tapped last. Next only appears for unlocked levels.
    /// </summary>
    public void _LevelButton(int index)
    {
        MusicController.Instance.PlayButtonSound();
        PlayerPrefs.SetInt("SELECTEDLEVELINDEX", index);
        if (PlayerPrefs.GetInt("LEVEL-" + index).Equals(1))
        {
            // The typer is disabled before the message changes and enabled afterwards, so the new
            // briefing restarts through its enable cycle.
            textTyper.enabled = false;
            missionInfoText.SetActive(true);
            // The counts here must match the totalEnemies values in LevelLoadingManager, or the
            // briefing will disagree with the level.
            switch (index)
            {
                case 1:
                    textTyper.message = "3个敌人正在接近你，小心。"; //3 enemies are approaching you, be careful.
                    break;
                case 11:
                    textTyper.message = "3个敌人正在接近你，小心。"; //3 enemies are approaching you, be careful.
                    break;
                case 21:
                    textTyper.message = "3个敌人正在接近你，小心。"; //3 enemies are approaching you, be careful.
                    break;
                case 2:
                    textTyper.message = "6个敌人正在接近你，小心。"; //6 enemies are approaching you, be careful.
                    break;
                case 12:
                    textTyper.message = "6个敌人正在接近你，小心。"; //6 enemies are approaching you, be careful.
                    break;
                case 22:
                    textTyper.message = "6个敌人正在接近你，小心。"; //6 enemies are approaching you, be careful.
                    break;
                case 3:
                    textTyper.message = "10个敌人正在接近你，小心。"; //10 enemies are approaching you, be careful.
                    break;
                case 13:
                    textTyper.message = "10个敌人正在接近你，小心。"; //10 enemies are approaching you, be careful.
                    break;
                case 23:
                    textTyper.message = "10个敌人正在接近你，小心。"; //10 enemies are approaching you, be careful.
                    break;
                case 4:
                    textTyper.message = "12个敌人正在接近你，小心。"; //12 enemies are approaching you, be careful.
                    break;
                case 14:
                    textTyper.message = "12个敌人正在接近你，小心。"; //12 enemies are approaching you, be careful.
                    break;
                case 24:
                    textTyper.message = "12个敌人正在接近你，小心。"; //12 enemies are approaching you, be careful.
                    break;
                case 5:
                    textTyper.message = "14个敌人正在接近你，小心。"; //14 enemies are approaching you, be careful.
                    break;
                case 15:
                    textTyper.message = "14个敌人正在接近你，小心。"; //14 enemies are approaching you, be careful.
                    break;
                case 25:
                    textTyper.message = "14个敌人正在接近你，小心。"; //14 enemies are approaching you, be careful.
                    break;
                case 6:
                    textTyper.message = "16个敌人正在接近你，小心。"; //16 enemies are approaching you, be careful.
                    break;
                case 16:
                    textTyper.message = "16个敌人正在接近你，小心。"; //16 enemies are approaching you, be careful.
                    break;
                case 26:
                    textTyper.message = "16个敌人正在接近你，小心。"; //16 enemies are approaching you, be careful.
                    break;
                case 7:
                    textTyper.message = "18个敌人正在接近你，小心。"; //18 enemies are approaching you, be careful.
                    break;
                case 17:
                    textTyper.message = "18个敌人正在接近你，小心。"; //18 enemies are approaching you, be careful.
                    break;
                case 27:
                    textTyper.message = "18个敌人正在接近你，小心。"; //18 enemies are approaching you, be careful.
                    break;
                case 8:
                    textTyper.message = "20个敌人正在接近你，小心。"; //20 enemies are approaching you, be careful.
                    break;
                case 18:
                    textTyper.message = "20个敌人正在接近你，小心。"; //20 enemies are approaching you, be careful.
                    break;
                case 28:
                    textTyper.message = "20个敌人正在接近你，小心。"; //20 enemies are approaching you, be careful.
                    break;
                case 9:
                    textTyper.message = "23个敌人正在接近你，小心。"; //23 enemies are approaching you, be careful.
                    break;
                case 19:
                    textTyper.message = "23个敌人正在接近你，小心。"; //23 enemies are approaching you, be careful.
                    break;
                case 29:
                    textTyper.message = "23个敌人正在接近你，小心。"; //23 enemies are approaching you, be careful.
                    break;
                case 10:
                    textTyper.message = "25个敌人正在接近你，小心。"; //25 enemies are approaching you, be careful.
                    break;
                case 20:
                    textTyper.message = "25个敌人正在接近你，小心。"; //25 enemies are approaching you, be careful.
                    break;
                case 30:
                    textTyper.message = "25个敌人正在接近你，小心。"; //25 enemies are approaching you, be careful.
                    break;
            }
            textTyper.enabled = true;
            nextButton.SetActive(true);
        }
        else
        {
            nextButton.SetActive(false);
        }
    }

    public void _NextButton()
    {
        ShowPanel(weaponSelectionPanel);
    }

    public void _BackToModeSelectionButton()
    {
        ShowPanel(modeSelectionPanel);
    }
}
