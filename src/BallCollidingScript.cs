using UnityEngine;

// sends an event when the ball enters the pin area
public class BallCollidingScript : MonoBehaviour 
{
	private EventManager mEventManager;
	
	void Start()
	{
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Matched by object name, so renaming the pins collider object stops this event.
		if(other.name == "PinsCollider")
		{
			mEventManager.RiseEventBallInPinArea();	// defined in script "EventManager"			
		}		
	}
		
}
