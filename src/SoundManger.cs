/*
 * Awake makes it the static instance; Start plays its sibling AudioSource, which also plays
 * one-shot clips.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour {
	public static SoundManger instance;
	public AudioClip moneybag;

	void Awake(){
		instance=this;
	}

	void Start(){
		audio.Play();
	}

	public void StopMusic(){
		audio.Stop();
	}

	public void PlayFX(AudioClip clip){
		audio.PlayOneShot(clip);
	}
}
