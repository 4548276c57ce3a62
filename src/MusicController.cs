/*
 * Keeps one audio player alive across scene loads and plays short clips through a single
 * AudioSource. Each Play method calls CheckVolume first, so the SOUND setting is reread for every
 * clip.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
    public static MusicController Instance;

    public AudioClip buttonAudioClip;

    public AudioClip bonusAudioClip;

    public AudioClip powerUpAudioClip;

    public AudioClip headShotClip;

    private AudioSource _audioSource;

    private void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    private void Start()
    {
        // The Play methods rely on this field, so they must not be called before Start has run.
        _audioSource = GetComponent<AudioSource>();
    }

    

    private void CheckVolume()
    {
        // A missing SOUND key reads as 0 and mutes, until MainMenuManager's first-run setup writes
        // 1.
        if (PlayerPrefs.GetInt("SOUND") == 0)
        {
            _audioSource.mute = true;
        }
        else
        {
            _audioSource.mute = false;
        }
    }

    public void PlayButtonSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(buttonAudioClip);
    }

    public void PlayBonusSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(bonusAudioClip);
    }

    public void PlayPowerUpSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(powerUpAudioClip);
    }

    public void PlayHeadShotSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(headShotClip);
    }

}
