/*
 * Picks one random impact clip per pin at Awake and plays it after a hard enough collision.
 * LateUpdate does the playing through the bang flag.
 */
using UnityEngine;

public class PinSounds : MonoBehaviour {
	private int rand;
	private bool bang;
	private AudioSource myAudio;
	
	public AudioClip[] impact = new AudioClip[5];
	
	void Awake()
	{
		myAudio = audio;
		rand = Random.Range(0,5);
		myAudio.clip = impact[rand];			// set the audio clip
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// clamping volume between 0 and 1
		float volCalc = Mathf.Clamp01(collision.relativeVelocity.magnitude/15);
		// Relative speed 6 gives volume 0.4 and triggers the clip. A speed below 3 stays silent.
		if( volCalc > 0.2f && !myAudio.isPlaying)
		{
			myAudio.volume = volCalc;
			bang = true;			
		}
	}
	
	void LateUpdate()
	{
		if(bang)
		{
			myAudio.Play();
			bang = false;
		}
	}
}
