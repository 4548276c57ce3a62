using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Preloader : MonoBehaviour
{
    void Start()
    {
        // Setting this to -1 (SleepTimeout.NeverSleep) keeps the screen awake for the rest of the
        // session.
        Screen.sleepTimeout = -1;
        StartCoroutine(LoadMainMenu());
    }

    private IEnumerator LoadMainMenu()
    {
        // Holds the preloader on screen for one second before the main menu loads.
        yield return new WaitForSeconds(1f);

        SceneManager.LoadScene("MainMenu");
    }
}
