using UnityEngine;

/// <summary>
/// Sound and music switches and the volume of tower shots.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoSingleton<SoundManager>
{
    public static float TowerSoundVolume
    {
        get { return MainSettings.Sound ? 1f : 0f; }
    }

    public bool IsSoundOff
    {
        set { MainSettings.Sound = !value; }
    }

    public bool IsMusicOff
    {
        set
        {
            MainSettings.Music = !value;
            if (value)
            {
                audio.Stop();
            }
            else
            {
                audio.Play();
            }
        }
    }

    /// <summary>
    /// Plays the level's music, unless music is off; the menu's music is started by the intro.
    /// </summary>
    private void Start()
    {
        if (GlobalManager.currentLevelController != null)
        {
            audio.clip = GlobalManager.currentLevelController.musicClip;
            IsMusicOff = !MainSettings.Music;
        }
        audio.loop = true;
    }
}
