using UnityEngine;
using System;

/// <summary>
/// Plays one clip at a time on a single AudioSource, stopping the current clip first. soundClip
/// needs at least 11 entries: 0-2 button presses, 3 head switch, 4 purchase, 5 star, 6 rank up, 7
/// power bubble, 8-10 game over.
/// </summary>
public class soundManager : MonoBehaviour
{

    public AudioClip[] soundClip;

    private AudioSource audiosource;

    void Awake()
    {

        audiosource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so Range(0, 3) picks 0, 1 or 2.
    /// </summary>
    public void SoundButtonPress()
    {
        //Find the right sound to play between the first 3 added in the array
        int playsound = UnityEngine.Random.Range(0, 3);

        //Stop any previous sound on the audiosource
        audiosource.Stop();

        //Set the clip and play the sound
        audiosource.clip = soundClip[playsound];
        audiosource.Play();
    }

    public void SoundSwitchHeads()
    {
        //Stop any previous sound on the audiosource
        audiosource.Stop();

        //Set the clip and play the sound
        audiosource.clip = soundClip[3];
        audiosource.Play();

    }

    public void SoundPurchase()
    {
        //Stop any previous sound on the audiosource
        audiosource.Stop();

        //Set the clip and play the sound
        audiosource.clip = soundClip[4];
        audiosource.Play();

    }

    public void SoundStar()
    {
        //Stop any previous sound on the audiosource
        audiosource.Stop();

        //Set the clip and play the sound
        audiosource.clip = soundClip[5];
        audiosource.Play();

    }

    public void SoundRankUp()
    {
        //Stop any previous sound on the audiosource
        audiosource.Stop();

        //Set the clip and play the sound
        audiosource.clip = soundClip[6];
        audiosource.Play();

    }

    public void SoundPowerBubble()
    {
        //Stop any previous sound on the audiosource
        audiosource.Stop();

        //Set the clip and play the sound
        audiosource.clip = soundClip[7];
        audiosource.Play();

    }

    /// <summary>
    /// Range(8, 11) picks 8, 9 or 10, never 11.
    /// </summary>
    public void SoundGameOver()
    {
        //Find the right sound to play between the sounds added in the array
        int playsound = UnityEngine.Random.Range(8, 11);

        //Stop any previous sound on the audiosource
        audiosource.Stop();

        //Set the clip and play the sound
        audiosource.clip = soundClip[playsound];
        audiosource.Play();
    }

    /// <summary>
    /// Only flips this AudioSource's mute flag. Nothing here saves it, and other sources are not
    /// affected.
    /// </summary>
    public void MuteSound()
    {
        //If the audio source is muted and player wants it unmuted set to false and vice versa
        if(audiosource.mute == true)
        {
            audiosource.mute = false;
        }
        else
        {
            audiosource.mute = true;
        }

    }
}
