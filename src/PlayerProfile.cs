/*
 * Fills the profile fields from PlayerPrefs each time the panel is enabled, showing an empty name
 * and zero counts for keys never written. Edited names are saved under the same PLAYERNAME key
 * that MainMenuManager uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerProfile : MonoBehaviour
{
    public InputField name;

    public Text kills;

    public Text playerDeath;

    public Text headShots;

    public Text gunsBought;

    public Text itemsBought;

    private void OnEnable()
    {
        name.text = PlayerPrefs.GetString("PLAYERNAME");

        kills.text = PlayerPrefs.GetInt("KILLS").ToString();

        playerDeath.text = PlayerPrefs.GetInt("PLAYERDEATH").ToString();

        headShots.text = PlayerPrefs.GetInt("TOTALHEADSHOTS").ToString();

        gunsBought.text = PlayerPrefs.GetInt("GUNSBOUGHT").ToString();

        itemsBought.text = PlayerPrefs.GetInt("ITEMSBOUGHT").ToString();
    }

    public void _SetPlayerName(string name)
    {
        PlayerPrefs.SetString("PLAYERNAME", name);
    }

}
