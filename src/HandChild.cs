/*
 * Plays this object's AudioSource when called, but only while AppController.IsSound is on.
 */
using UnityEngine;

public class HandChild : MonoBehaviour {

	public void PlayAudio() {
		if(AppController.IsSound) {
			audio.Play();
		}
	}
}
