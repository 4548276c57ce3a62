/*
 * Each time this object is enabled, it waits 0.34 seconds of scaled time, then loads the Game
 * scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour
{
    void OnEnable()
    {
        StartCoroutine(LoadScene());
    }

    private IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(0.34f);

        SceneManager.LoadScene("Game");
    }
}
