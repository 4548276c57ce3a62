using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types message into the Text on this object one character at a time, starting over from empty
/// each time it is enabled.
/// </summary>
public class TextTyper : MonoBehaviour
{
    public string message;

    public float letterPause = 0.05f;

    void OnEnable()
    {
        StartCoroutine(TypeText());
    }

    // Disabling a behaviour does not stop its coroutines, so the old message is stopped here.
    void OnDisable()
    {
        StopAllCoroutines();
    }

    private IEnumerator TypeText()
    {
        Text text = GetComponent<Text>();
        text.text = "";
        foreach (char letter in message)
        {
            text.text += letter;
            yield return new WaitForSeconds(letterPause);
        }
    }
}
