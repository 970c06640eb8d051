/*
 * Starts looping background music the first time a copy wakes while AppController.IsSound is on.
 * DontDestroyOnLoad keeps that object across scene loads, and the static AudioBegin flag makes
 * every later copy skip setup.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {

	public static bool AudioBegin = false;
	public AudioClip SoundClip;
	AudioSource SoundSource;

	void Awake () {
		if(!AudioBegin && AppController.IsSound) {
			DontDestroyOnLoad(gameObject);
			SoundSource = gameObject.AddComponent<AudioSource>();
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 1.0f;
			SoundSource.Play();
			AudioBegin = true;
		}
	}

	// Use this for initialization
	void Start () {

		   

	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
