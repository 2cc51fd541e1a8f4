/*
 * Plays random clips from clips back to back while play is true, waiting each clip's length before
 * picking the next one. The play flag is only checked between clips.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Sound : MonoBehaviour {

    public AudioClip[] clips;
    public bool play;
    int i;

	// Use this for initialization
	IEnumerator Start () {
        var audio = GetComponent<AudioSource>();
        while (play)
        {
            i = Random.Range(0, clips.Length);
            audio.clip = clips[i];
            audio.Play();
            Debug.Log(clips[i].name);
            yield return new WaitForSeconds(audio.clip.length);

           
        }
        
	}

}
