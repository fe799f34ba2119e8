/*
 * Keeps background noise playing: each LateUpdate starts the clip again at volume 0.2 whenever the
 * source has stopped, unless the pause flag, set and cleared by the EventManager's pause events,
 * is on.
 */
using UnityEngine;

public class BackgroundNoise : MonoBehaviour {
	public AudioClip backGroundNoise;
	
	private bool pauseMenuIsOn = false;
	private EventManager mEventManager;

	private AudioSource myAudio;
	
	void Start () {
		myAudio = audio;
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();	
		mEventManager.mPauseMenuOnEvent += OnPauseMenuOn;
		mEventManager.mPauseMenuOffEvent +=  OnPauseMenuOff;
	}
	
	void LateUpdate () {
		if(  !myAudio.isPlaying && !pauseMenuIsOn)
		{
			myAudio.clip = backGroundNoise;	
			myAudio.volume = 0.2f;
			myAudio.Play();
		}
	}
	
	/// <summary>
	/// Pausing the source together with the flag stops LateUpdate from starting it again while the
	/// menu is open.
	/// </summary>
	private void OnPauseMenuOn(EventManager EM, System.EventArgs e)
	{
		pauseMenuIsOn = true;
		myAudio.Pause();
	}
	
	private void OnPauseMenuOff(EventManager EM, System.EventArgs e)
	{
		pauseMenuIsOn = false;
	}
}
