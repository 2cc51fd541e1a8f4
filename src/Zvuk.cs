/*
 * Plays the till, click and whoop sounds through one AudioSource on this object, reached through
 * the instance set in Awake. Each call replaces the clip and restarts playback, cutting off
 * whatever was playing.
 */
using UnityEngine;

public class Zvuk : MonoBehaviour {

    #region singleton
    public static Zvuk instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of PokladnaZvuk found!");
            return;
        }
        instance = this;
    }
    #endregion
	
    // Sounds
    public AudioClip pokladnaZvuk;
    public AudioClip klikZvuk;
    public AudioClip whoopZvuk;

    // Audio Source 
    AudioSource audioZvuky;

	void Start () {
        // Assigned in Start, so playback calls need Start to have run first.
        audioZvuky = GetComponent<AudioSource>();
	}

    // Play Sound

    public void PrehrajDanyZvuk(AudioClip clip)
    {
        audioZvuky.clip = clip;
        audioZvuky.Play();
        
    }

    public void PrehrajPokladnu()
    {
        PrehrajDanyZvuk(pokladnaZvuk);
    }

    public void PrehrajKlik()
    {
        PrehrajDanyZvuk(klikZvuk);
    }

    public void PrehrajWhoop()
    {
        PrehrajDanyZvuk(whoopZvuk);
    }
}
