/*
 * Plays ball audio from physics contacts. An impact clip plays once on a source added to the child
 * "BallSounds" when a collision has enough vertical speed. While touching anything, a randomly
 * chosen rolling clip plays on the ball's own source, and its volume and pitch follow the ball's
 * speed.
 */
using UnityEngine;

public class BallSounds : MonoBehaviour {
	public AudioClip[] rollingNoise = new AudioClip[3];
	public AudioClip impact;
	
	private GameObject go;
	private AudioSource impactAudio;
	private AudioSource rollingAudio;
	private Rigidbody myRigidbody;
	
	void Awake()
	{
		rollingAudio = audio;
		myRigidbody = rigidbody;
		go = transform.Find("BallSounds").gameObject;
		impactAudio = go.AddComponent<AudioSource>();
		impactAudio.minDistance = 7;
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// range of the volume clamped between 0 and 1
		// volume is proportional to relative velocity
		float volume = Mathf.Clamp01(collision.relativeVelocity.y / 7);

		// Only the y part of relative velocity counts: 3.5 divided by 7 gives volume 0.5 and
		// plays, while anything under 1.4 gives 0.2 or less and stays silent.
		if(volume > 0.2f)
		{
			impactAudio.PlayOneShot(impact, volume);				
		}
			
	}
	
	void OnCollisionStay(Collision collision)
	{
		// clamping volume between 0 and 1
		float volCalc = Mathf.Clamp01(myRigidbody.velocity.magnitude/4);
		
		if(rollingAudio.isPlaying)
		{
			rollingAudio.volume = 10 * volCalc;
			// Speed 2 gives 0.5, which is raised to 0.7, and a speed of 4 or more gives full pitch
			// 1.
			rollingAudio.pitch = Mathf.Clamp(myRigidbody.velocity.magnitude/4, 0.7f, 1);
		}
		// A new clip starts only when speed exceeds 0.2, since 0.05 times 4 is 0.2.
		if( !rollingAudio.isPlaying && volCalc > 0.05 )
		{
			int sound = Random.Range(0,3);
			rollingAudio.clip = rollingNoise[sound];		// set the audio clip
			rollingAudio.Play();
		}
		
	}
	
	
}
