using UnityEngine;


// audio clip plays when you knock all the pins down
public class CheeringSound : MonoBehaviour {
	private EventManager mEventManager;
	private AudioSource myAudio;
	
	public AudioClip cheering;
	
	// Use this for initialization
	void Start () {
		myAudio = audio;
		
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		mEventManager.mNPinsAreLeftEvent += OnNPinsAreLeft;
	}
	
	private void OnNPinsAreLeft(EventManager EM, NumberOfPinsLeftEventArgs myArg)
	{
		// play a sound when you knock all the pins down
		if(myArg.GetNumberOfPins() == 0)
		{
			myAudio.PlayOneShot(cheering , 0.3f);
		}
	}
		
}
