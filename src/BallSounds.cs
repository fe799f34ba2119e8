using UnityEngine;

public class BallSounds : MonoBehaviour {
	public AudioClip[] rollingNoise = new AudioClip[3];
	public AudioClip impact;
	
	private GameObject go;
	private AudioSource audio1;
	private AudioSource audio2;
	private Rigidbody myRigidbody;
	
	void Awake()
	{
		audio2 = audio;
		myRigidbody = rigidbody;
		go = transform.Find("BallSounds").gameObject;
		audio1 = go.AddComponent<AudioSource>();
		audio1.minDistance = 7;
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// range of the volume clamped between 0 and 1
		// volume is proportional to relative velocity
		float volume = Mathf.Clamp01(collision.relativeVelocity.y / 7);

		if(volume > 0.2f)
		{
			audio1.PlayOneShot(impact, volume);				
		}
			
	}
	
	void OnCollisionStay(Collision collision)
	{
		// clamping volume between 0 and 1
		float volCalc = Mathf.Clamp01(myRigidbody.velocity.magnitude/4);
		
		if(audio2.isPlaying)
		{
			audio2.volume = 10 * volCalc;
			audio2.pitch = Mathf.Clamp(myRigidbody.velocity.magnitude/4, 0.7f, 1);
		}
		if( !audio2.isPlaying && volCalc > 0.05 )
		{
			int sound = Random.Range(0,3);
			audio2.clip = rollingNoise[sound];		// set the audio clip
			audio2.Play();
		}
		
	}
	
	
}
