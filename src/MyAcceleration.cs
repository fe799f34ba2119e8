/*
 * Pushes the ball's rigidbody with accelerometer input plus the Horizontal and Vertical axes,
 * rotated so that the resting tilt counts as straight down. EventManager events set flags that
 * switch this force off during pause, countdown, level animation, calibration or while the ball is
 * in the pin area. The same events switch built-in gravity on when the ball reaches the pin area
 * and off on reset, round over or level load.
 */
using UnityEngine;
using System.Collections;

public class MyAcceleration : MonoBehaviour 
{
	
	private EventManager mEventManager;
	private bool PauseMenuIsOn;
	private bool CountDownIsOn;
	private bool AnimationIsOn;
	private bool CalibrationIsOn;
	private bool BallInPinArea;

	private Rigidbody myRigidbody;
	
	// default initial direction of gravity is down (-y) but it can be changed at beginning of each scene
	private Vector3 InitialGravityDirection = -Vector3.up;
	private Vector3 acc = Vector3.zero;
		
	private void Awake()
	{
		myRigidbody = rigidbody;
		
		PauseMenuIsOn = false;
		CountDownIsOn = false;
		AnimationIsOn = false;
		CalibrationIsOn = false;
		BallInPinArea = false;
		
		rigidbody.useGravity = false;  
	}
	
	private void Start () 
	{
		
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		mEventManager.mBallInPinAreaEvent += OnBallInPinArea;
		mEventManager.mResetLevelEvent += OnResetLevel; 
		mEventManager.mRoundOverEvent += OnRoundOver;
		mEventManager.mCountDownStartEvent += OnCountDownStart;
		mEventManager.mCountDownStopEvent += OnCountDownStop;
		mEventManager.mPauseMenuOnEvent += OnPauseMenuOn;
		mEventManager.mPauseMenuOffEvent += OnPauseMenuOff;
		mEventManager.mLoadLevelEvent += OnLoadLevel;
		mEventManager.mAnimationOverEvent += OnAnimationOver;
		
		if (Application.platform == RuntimePlatform.Android)
		{
			// Our games are played with the device facing backwards,
			// so we must set the initial gravity vector ourself
			InitialGravityDirection = new Vector3(0, -1, -1);
		}
		InitialGravityDirection.Normalize();
	}
	
	/// <summary>
	/// Adds ten nonzero readings, one per frame, onto the current direction and then normalizes the
	/// sum. Zero readings are not counted. If ten readings are not collected within about 25
	/// frames, it falls back to straight down.
	/// </summary>
	private IEnumerator Calibrate()
	{
		CalibrationIsOn = true;
		int n = 1; 
		int nMax = 1;
		Vector3 temp = Vector3.zero;
		
		while(n <= 10)
		{
			temp = GetGravityZAxis();
			if(temp != Vector3.zero) 
			{
				InitialGravityDirection += temp;
				n++;
			}
			nMax++;

			if(nMax > 25)
			{
				InitialGravityDirection = -Vector3.up;
				CalibrationIsOn = false;
				yield break;
			}
			yield return null;
		}
		
		InitialGravityDirection.Normalize();
		CalibrationIsOn = false;
	}
	
	private void Update () 
	{
		
		if(Input.GetKeyUp("g"))
		{
			if (rigidbody.useGravity == false)
				rigidbody.useGravity = true;
			else
				rigidbody.useGravity = false;
		}
		
		
		if(ForceShouldBeOn())
		{
			acc.x = -Input.acceleration.y + Input.GetAxis("Horizontal");
			acc.z = Input.acceleration.x + Input.GetAxis("Vertical");
			acc.y = Input.acceleration.z;
			// Rotating by the turn that carries the rest direction onto -Y makes tilt relative to
			// the resting pose. For example, on Android the rest direction (0,-1,-1) normalized
			// maps to (0,-1,0).
			acc = Quaternion.FromToRotation(InitialGravityDirection, -Vector3.up) * acc;
			// Multiplying by mass gives the same resulting acceleration for any ball mass.
			myRigidbody.AddForce(acc * myRigidbody.mass * Time.deltaTime  * 1538);
		}
		
	}
	
	private bool ForceShouldBeOn()
	{
		if(!AnimationIsOn && !PauseMenuIsOn && !CountDownIsOn && !CalibrationIsOn && !BallInPinArea)
			return true;
		return false;
	}
	
	private void OnResetLevel(EventManager EM, System.EventArgs e)
	{
		myRigidbody.useGravity = false;
		BallInPinArea = false;
	}
	
	private void OnBallInPinArea(EventManager EM, System.EventArgs e)
	{
		BallInPinArea = true;
		myRigidbody.useGravity = true;
	}
	
	private void OnRoundOver(EventManager EM, System.EventArgs e)
	{
		myRigidbody.useGravity = false;
		BallInPinArea = false;
	}
	
	/// <summary>
	/// Remaps the device axes the same way Update does and returns a unit vector. A zero reading
	/// stays zero, which Calibrate skips as no sample.
	/// </summary>
	private Vector3 GetGravityZAxis()
	{
		Vector3 Temp = Input.acceleration;
		
		Vector3 ResultAccelerometerVector = Temp;
		ResultAccelerometerVector.x = -Temp.y;
		ResultAccelerometerVector.z = Temp.x;

   		ResultAccelerometerVector.y = Temp.z;
		ResultAccelerometerVector.Normalize();
		
		return ResultAccelerometerVector;
	}
	
	private void OnPauseMenuOn(EventManager EM, System.EventArgs e)
	{
		PauseMenuIsOn = true;
	}
	
	private void OnPauseMenuOff(EventManager EM, System.EventArgs e)
	{
		PauseMenuIsOn = false;
	}
	
	private void OnCountDownStart(EventManager EM, System.EventArgs e)
	{
		CountDownIsOn = true;
	}
	
	private void OnCountDownStop(EventManager EM, System.EventArgs e)
	{
		CountDownIsOn = false;	
	}
	
	private void OnAnimationOver(EventManager EM, System.EventArgs e)
	{
		AnimationIsOn = false;
		StartCoroutine(AnimationOverHelper());
	}
	
	/// <summary>
	/// Keeps the force off for 0.2 s after the animation ends.
	/// </summary>
	private IEnumerator AnimationOverHelper()
	{
		yield return new WaitForSeconds(.2f);
		BallInPinArea = false; 	
	}
	
	/// <summary>
	/// Marks an animation as playing, which keeps the force off until the animation-over event
	/// arrives.
	/// </summary>
	private void OnLoadLevel(EventManager EM, CustomArg myArg)
	{
		myRigidbody.useGravity = false;
		AnimationIsOn = true;  
	}
	
}
