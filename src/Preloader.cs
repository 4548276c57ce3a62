using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Preloader : MonoBehaviour
{
    void Start()
    {
        // Keeps the screen awake for the rest of the session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartCoroutine(LoadMainMenu());
    }

    private IEnumerator LoadMainMenu()
    {
        // Holds the preloader on screen for one second before the main menu loads.
        yield return new WaitForSeconds(1f);

        SceneManager.LoadScene("MainMenu");
    }
}
