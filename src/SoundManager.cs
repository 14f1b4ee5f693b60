/*
 * Plays sound effects and music through two AudioSources. The static PlaySound reads the Instance
 * set in OnEnable, maps each enum id to one clip field, a volume and a loop flag, and passes them
 * to playSound or playMusic. Each of those overwrites its own source's settings and restarts it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    #region Public Data In Inspector
    /// <summary>
    /// In PlaySound, Button and Barking go to soundSource and every other value goes to
    /// musicSource.
    /// </summary>
    public enum NameOfSounds
    {
        Button,
        MainMenu,
        GamePlay,
        LevelComplete,
        LevelFail,
        Typing,
        GamePlaySlow,
        HandsUp,
        Silent,
        PoliceSiren,
        Crime,
        Barking
    }
    public AudioClip button, MainMenu, GamePlay, LevelComplete, LevelFail, typing, gamePlaySlow, handsUp, silent, barking,
        PoliceSiren, Crime;
    public AudioSource soundSource;
    public AudioSource musicSource;
    #endregion

    /// <summary>
    /// Holds whichever SoundManager was enabled last. It stays null until one is enabled, so
    /// calling PlaySound before then throws a NullReferenceException.
    /// </summary>
    public static SoundManager Instance;

    #region Custom Method
    private void OnEnable()
    {
        Instance = this;
    }

    public static void PlaySound(NameOfSounds id)
    {
        switch (id)
        {
            case NameOfSounds.Button:
                Instance.playSound(Instance.button,1, false);
                break;
            case NameOfSounds.MainMenu:
                Instance.playMusic(Instance.MainMenu,1, true);
                break;
            case NameOfSounds.GamePlay:
                Instance.playMusic(Instance.GamePlay,1, true);
                break;
            case NameOfSounds.LevelComplete:
                Instance.playMusic(Instance.LevelComplete,1, false);
                break;
            case NameOfSounds.LevelFail:
                Instance.playMusic(Instance.LevelFail,1, false);
                break;
            case NameOfSounds.Typing:
                Instance.playMusic(Instance.typing,1, true);
                break;
            case NameOfSounds.GamePlaySlow:
                Instance.playMusic(Instance.gamePlaySlow, 1, false);
                break;
            case NameOfSounds.HandsUp:
                Instance.playMusic(Instance.handsUp, 1, false);
                break; 
            case NameOfSounds.Silent:
                // Plays on musicSource at volume 0, which replaces whatever music was playing and
                // so silences it.
                Instance.playMusic(Instance.silent, 0, true);
                break;
            case NameOfSounds.PoliceSiren:
                Instance.playMusic(Instance.PoliceSiren, 1, true);
                break;
            case NameOfSounds.Crime:
                Instance.playMusic(Instance.Crime, 1, true);
                break;
            case NameOfSounds.Barking:
                 Instance.playSound(Instance.barking, 1, false);
                break;
        }
    }

    /// <summary>
    /// Setting a new clip and calling Play restarts soundSource, so a second effect cuts off one
    /// that is still playing.
    /// </summary>
    void playSound(AudioClip sound, float volume, bool isLoop)
    {
        soundSource.clip = sound;
        soundSource.volume = volume;
        soundSource.loop = isLoop;
        soundSource.Play();
    }

    void playMusic(AudioClip sound, float volume,  bool isLoop)
    {
        musicSource.clip = sound;
        musicSource.volume = volume;
        musicSource.loop = isLoop;
        musicSource.Play();
    }

    #endregion
}
