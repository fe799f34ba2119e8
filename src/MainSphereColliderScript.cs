/*
 * Raises the ball-in-pin-area event when a collider named Ball leaves this trigger. It fires at
 * most once until the ball-is-back event clears the flag, because this component subscribes to the
 * event it raises and sets the flag in that handler.
 */
using UnityEngine;

public class MainSphereColliderScript : MonoBehaviour 
{
	
	private EventManager mEventManager;
	
	private bool BallIsInPinArea;
	
	void Start () 
	{
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		mEventManager.mBallInPinAreaEvent += new EventManager.mBallInPinAreaDelegate(OnBallInPinArea);
		mEventManager.mBallIsBackEvent += new EventManager.mBallIsBackDelegate(OnBallIsBack);
		
	}
	
	void OnTriggerExit (Collider other)
	{
		// Other colliders leaving the trigger are ignored.
		if((other.name=="Ball")&&(!BallIsInPinArea))
		{
			mEventManager.RiseEventBallInPinArea();
		}
		
	}
	
	void OnBallInPinArea(EventManager EM, System.EventArgs e)
	{
		BallIsInPinArea = true;
	}
	void OnBallIsBack(EventManager EM, System.EventArgs e)
	{
		BallIsInPinArea = false;
	}
	
}
