/*
 * Shows which modes are unlocked each time the panel is enabled and saves the chosen mode, which
 * LevelSelectionManager and LevelLoadingManager later read.
 */
using UnityEngine;

public class ModeSelectionManager : MonoBehaviour
{
    public GameObject modeSelectionPanel;

    public GameObject levelSelectionPanel;

    public GameObject[] modes;

    void OnEnable()
    {
        InitModes();
    }

    private void InitModes()
    {
        // Starts at 2, so mode 1's lock image is never touched. Mode i's button is modes[i - 1],
        // and a saved MODE-i of 1 hides its lock.
        for (int i = 2; i <= modes.Length; i++)
        {
            if (PlayerPrefs.GetInt("MODE-" + i).Equals(1))
            {
                modes[i - 1].transform.Find("LockImage").gameObject.SetActive(false);
            }
        }

        // Marking mode 1 unlocked after the loop lets _ModeButton open it with no saved progress.
        PlayerPrefs.SetInt("MODE-1", 1);
    }

    private void ShowPanel(GameObject panelToShow)
    {
        modeSelectionPanel.SetActive(false);
        levelSelectionPanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    public void _ModeButton(int index)
    {
        Debug.Log("showChapin");

        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                activity.Call("ShowChapin");
            }
        }

        MusicController.Instance.PlayButtonSound();

        // The index is saved even for a locked mode; only an unlocked one (MODE-index equal to 1)
        // moves on to level selection.
        PlayerPrefs.SetInt("SELECTEDMODEINDEX", index);
        if (PlayerPrefs.GetInt("MODE-"+index).Equals(1))
        {
            ShowPanel(levelSelectionPanel);
        }
    }

    public void _OpenURLButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootergame");
    }

}
