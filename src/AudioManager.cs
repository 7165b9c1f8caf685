/*
 * Switches this object's AudioSource between music clips: index 0 for the menu (played at Start),
 * index 1 for the tank, and a random later index for gameplay.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{

    public AudioClip[] musicClip;

    private AudioSource audiosource;

    void Awake()
    {
        audiosource = GetComponent<AudioSource>();
    }

    void Start()
    {
        MainMenuMusic();
        
    }

    public void RandomGameplayMusic()
    {
        audiosource.Stop();

        // Integer Random.Range excludes its max, so with 5 clips this picks 2, 3 or 4, never the
        // menu or tank clip.
        int musicSelect = Random.Range(2, musicClip.Length);
        audiosource.clip = musicClip[musicSelect];
        audiosource.Play();
    }

    public void MainMenuMusic()
    {
        audiosource.Stop();
        audiosource.clip = musicClip[0];
        audiosource.Play();

    }

    public void MuteMusic()
    {
        if(audiosource.mute == true)
        {
            audiosource.mute = false;
        }else
        {
            audiosource.mute = true;
        }
    }

    public void TankMusic()
    {
        audiosource.Stop();
        audiosource.clip = musicClip[1];
        audiosource.Play();
    }
}
