/*
 * Sets up the Game scene from the choices saved in PlayerPrefs. Awake hides every level object and
 * activates the one picked by SELECTEDMODEINDEX and SELECTEDLEVELINDEX. It then moves
 * GameManager's player to the active StartingPoint and sets GameManager.Instance.totalEnemies from
 * the level number before calling UpdateText. ModeSelectionManager and LevelSelectionManager write
 * both keys before this scene loads, and GameManager.Instance must already exist when Awake runs.
 */
using UnityEngine;

public class LevelLoadingManager : MonoBehaviour
{
    /// <summary>
    /// One array serves all three modes, so element 0 is level 1, 11 or 21 depending on the mode.
    /// It needs at least ten entries for level 10, 20 or 30 to resolve.
    /// </summary>
    public GameObject[] levels; // Assign your level prefabs in the Inspector

    /// <summary>
    /// Holds the raw saved level number (1 to 30), not an index into levels.
    /// </summary>
    private int currentLevel; // Track the current spawned level

    private void Awake()
    {
        // Hiding first leaves only the chosen level active, which the Find call below depends on.
        HideAllLevels();
        // Each mode owns a band of ten level numbers, and the offset turns the number into an
        // array index: mode 2 with level 14 gives 14 - 11 = 3. A level outside the mode's band
        // gives an index outside the array and throws. A mode other than 1 to 3 leaves every level
        // hidden.
        switch (PlayerPrefs.GetInt("SELECTEDMODEINDEX"))
        {
            case 1: //MODE-1
                levels[PlayerPrefs.GetInt("SELECTEDLEVELINDEX") - 1].SetActive(true);
                break;
            case 2: //MODE-2
                levels[PlayerPrefs.GetInt("SELECTEDLEVELINDEX") - 11].SetActive(true);
                break;
            case 3: //MODE-3
                levels[PlayerPrefs.GetInt("SELECTEDLEVELINDEX") - 21].SetActive(true);
                break;
        }

        // GameObject.Find returns only active objects, so this must run after a level is
        // activated. If no active StartingPoint exists, Find returns null and this line throws.
        GameManager.Instance.fpsPlayer.transform.position = GameObject.Find("StartingPoint").transform.position;

        currentLevel = PlayerPrefs.GetInt("SELECTEDLEVELINDEX");
        // The enemy count depends only on the level's place within its band, so 4, 14 and 24 all
        // get 12. The ten steps are 3, 6, 10, 12, 14, 16, 18, 20, 23 and 25, and a number with no
        // case leaves totalEnemies unchanged.
        switch (currentLevel)
        {
            case 1:
                GameManager.Instance.totalEnemies = 3;
                break;
            case 11:
                GameManager.Instance.totalEnemies = 3;
                break;
            case 21:
                GameManager.Instance.totalEnemies = 3;
                break;
            case 2:
                GameManager.Instance.totalEnemies = 6;
                break;
            case 12:
                GameManager.Instance.totalEnemies = 6;
                break;
            case 22:
                GameManager.Instance.totalEnemies = 6;
                break;
            case 3:
                GameManager.Instance.totalEnemies = 10;
                break;
            case 13:
                GameManager.Instance.totalEnemies = 10;
                break;
            case 23:
                GameManager.Instance.totalEnemies = 10;
                break;
            case 4:
                GameManager.Instance.totalEnemies = 12;
                break;
            case 14:
                GameManager.Instance.totalEnemies = 12;
                break;
            case 24:
                GameManager.Instance.totalEnemies = 12;
                break;
            case 5:
                GameManager.Instance.totalEnemies = 14;
                break;
            case 15:
                GameManager.Instance.totalEnemies = 14;
                break;
            case 25:
                GameManager.Instance.totalEnemies = 14;
                break;
            case 6:
                GameManager.Instance.totalEnemies = 16;
                break;
            case 16:
                GameManager.Instance.totalEnemies = 16;
                break;
            case 26:
                GameManager.Instance.totalEnemies = 16;
                break;
            case 7:
                GameManager.Instance.totalEnemies = 18;
                break;
            case 17:
                GameManager.Instance.totalEnemies = 18;
                break;
            case 27:
                GameManager.Instance.totalEnemies = 18;
                break;
            case 8:
                GameManager.Instance.totalEnemies = 20;
                break;
            case 18:
                GameManager.Instance.totalEnemies = 20;
                break;
            case 28:
                GameManager.Instance.totalEnemies = 20;
                break;
            case 9:
                GameManager.Instance.totalEnemies = 23;
                break;
            case 19:
                GameManager.Instance.totalEnemies = 23;
                break;
            case 29:
                GameManager.Instance.totalEnemies = 23;
                break;
            case 10:
                GameManager.Instance.totalEnemies = 25;
                break;
            case 20:
                GameManager.Instance.totalEnemies = 25;
                break;
            case 30:
                GameManager.Instance.totalEnemies = 25;
                break;
        }
        // Called after totalEnemies is assigned, so whatever it reads sees the new count.
        GameManager.Instance.UpdateText();
    }

    /// <summary>
    /// Deactivates every assigned level object; a null slot in the array throws a
    /// NullReferenceException.
    /// </summary>
    public void HideAllLevels()
    {
        foreach (GameObject level in levels)
        {
            level.SetActive(false);
        }
    }
}
