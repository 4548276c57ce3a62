using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the game scene's player and enemy count. LevelLoadingManager sets both as the level loads.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public GameObject fpsPlayer;

    public int totalEnemies;

    public Text enemiesText;

    private void Awake()
    {
        Instance = this;
    }

    public void UpdateText()
    {
        enemiesText.text = totalEnemies.ToString();
    }
}
