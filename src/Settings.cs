/*
 * Holds the shadow, music and sound settings as bools, applies them when their toggles change, and
 * pushes stored values back onto the toggles when a save is loaded. Shadows switch QualitySettings
 * between all and disabled. Music and sound mute their own AudioSource while their toggle is on,
 * so for those two a true flag means muted.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{

    #region Singleton

    public static Settings instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of Settings found!");
            return;
        }
        instance = this;
    }

    #endregion

    #region Stiny + music + sound 
    // Stiny Toggle
    public bool shadows;
    public Toggle shadowsUI;
    public void ToggleShadow()
    {
       

        if (shadowsUI.isOn)
        {
            QualitySettings.shadows = ShadowQuality.All;
            shadows = true;
        }
        else
        {
            QualitySettings.shadows = ShadowQuality.Disable;
            shadows = false;
        }
    }

    public void SetShadows()
    {
        if (shadows==true) { shadowsUI.isOn = true; }
        else { shadowsUI.isOn = false; }
    }

    // Toggle Music

    public bool music;
    public Toggle musicUI;
    public AudioSource AudioHudba;
    // Toggle Sounds
    public bool sound;
    public Toggle soundUI;
    public AudioSource AudioZvuky;
    public void ToggleSound()
    {
        if (soundUI.isOn)
        {
            AudioZvuky.mute = true;
            sound = true;
        }
        else
        {
            AudioZvuky.mute = false;
            sound = false;
        }
    }

    public void SetSound()
    {
        if (sound == true) { soundUI.isOn = true; }
        else { soundUI.isOn = false; }
    }

    public void ToggleMusic()
    {
        if (musicUI.isOn)
        {
            AudioHudba.mute = true;
            music = true;
        }
        else
        {
            AudioHudba.mute = false;
            music = false;
        }
    }
    public void SetMusic()
    {
        if (music == true) { musicUI.isOn = true; }
        else { musicUI.isOn = false; }
    }


    // Save & Load Setting 
    public void SetUI()
    {
        // Called by Save.LoadUI after LoadEverything has set the three flags.
        SetShadows();
        SetSound();
        SetMusic();
    }

    /// <summary>
    /// Opens a fixed external web page through Application.OpenURL.
    /// </summary>
    public void Facebook()
    {
        Application.OpenURL("https://m.facebook.com/examplegamestudio/");
    }

    /// <summary>
    /// Resets the flags to the new-game defaults: shadows on, music and sound false. Toggles,
    /// quality settings and audio sources are left untouched; SetUI would show the new flags on the
    /// toggles.
    /// </summary>
    public void Vynuluj()
    {
        music = false;
        shadows = true;
        sound = false;
    }


    // END
    #endregion

}
