using UnityEngine;
using System.Collections;

// rotates the camera child such that it stays horizontal with regards to gravity
public class ArtificialHorizon : MonoBehaviour {
	
	/// <summary>
	/// minRotation is not read anywhere in this class.
	/// </summary>
	private const float minRotation = 3.0f;
	private bool PauseMenuIsOn = false;
	
	private Vector3 gravityDirection = - Vector3.up;  // the direction of gravity on the ball

	private Quaternion referenceRotation;
	
	private Quaternion startRotation;
	private Quaternion nextRotation;
	private Quaternion previousRotation;
	private Quaternion parentStartRotation;
	private Quaternion parentCurrentRotation;
	
	private Transform myTransform;
	private EventManager mEventManager;
	
	
	void Awake()
	{
		myTransform = transform;
		parentStartRotation = myTransform.parent.rotation;       //parent
		parentCurrentRotation = myTransform.parent.rotation;
		
		
		startRotation = myTransform.rotation;
		nextRotation = myTransform.rotation;
		// Start rotation corrected by how far the parent has turned since Awake. While the parent
		// is unchanged, the inverse and current parent rotations cancel and this equals
		// startRotation.
		referenceRotation = startRotation * Quaternion.Inverse(parentStartRotation) * parentCurrentRotation;
	}
	
	void Start()
	{
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		mEventManager.mCameraIsRotatedEvent += OnCameraIsRotated;	// defined in script "EventManager"
		mEventManager.mPauseMenuOnEvent += OnPauseMenuOn;
		mEventManager.mPauseMenuOffEvent +=  OnPauseMenuOff;

		StartCoroutine(UpdateHorizon());
	}
	
	private IEnumerator UpdateHorizon()
	{
		// Get the rotation euler angle from the gravity value vs. start gravity value
		while(  ! PauseMenuIsOn )
		{
			// FromToRotation maps world down onto the measured gravity. With gravity straight down
			// it is the identity, so the reference rotation is applied unchanged.
			nextRotation = Quaternion.FromToRotation(-Vector3.up, gravityDirection) * referenceRotation;
			myTransform.eulerAngles = AdjustAngles(nextRotation.eulerAngles);
			// Waits for a fresh gravity sample, which takes several frames, before the fixed 0.1 s
			// pause.
			yield return StartCoroutine(UpdateGravity());
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	private void OnPauseMenuOn(EventManager EM, System.EventArgs e)
	{
		PauseMenuIsOn = true;
	}
	
	private void OnPauseMenuOff(EventManager EM, System.EventArgs e)
	{
		PauseMenuIsOn = false;
		StartCoroutine(UpdateHorizon());
	}
	
	
	private void OnCameraIsRotated(EventManager EM, System.EventArgs e)
	{
		// Re-reads the parent so the reference follows camera rotations made after Awake.
		parentCurrentRotation = myTransform.parent.rotation;       //parent
		referenceRotation = startRotation * Quaternion.Inverse(parentStartRotation) * parentCurrentRotation;
	}

	/// <summary>
	/// Maps each angle from 0..360 into -180..180, so 350 becomes -10, then negates x. For example
	/// (350, 10, 200) becomes (10, 10, -160).
	/// </summary>
	private Vector3 AdjustAngles(Vector3 anglesIN)
	{
		// Adjust the angles we get from the second Quaternion
		Vector3 ret = anglesIN;
		if(ret.x > 180.0f)
		{
			ret.x -= 360.0f;
		}
		if(ret.y > 180.0f)
		{
			ret.y -= 360.0f;
		}
		if(ret.z > 180.0f)
		{
			ret.z -= 360.0f;
		}
		
		ret.x = -ret.x;

		return ret;
	}
	
	
	private System.Collections.IEnumerator UpdateGravity()
	{
		// number of non-zero readings
		int n = 1;
		// max number of checks (to get a reasonable number of them)
		int nMax = 1;
		Vector3 temp = Vector3.zero;

		while(n <= 10)
		{		
			// store input gravity to variable 'temp'
			temp = Input.acceleration;
			
			// if input gravity IS NOT 0, add to variable and count the number of checks
			if(temp != Vector3.zero)
			{
				temp += temp;
				++n;
			}
			++nMax;
			
			// if we've checked a lot of times, use real world gravity
			if(nMax > 25)
			{
				gravityDirection = -Vector3.up;
				yield break;
			}
			yield return null;
		}
		
		// direction of the last accelerometer reading
		temp = AdjustInputZAxis(temp);
		temp.Normalize();
		gravityDirection = temp;
	}
	
	/// <summary>
	/// Remaps device axes to world axes: x = -y, y = z, z = x. For example (1, 2, 3) becomes (-2,
	/// 3, 1).
	/// </summary>
	private Vector3 AdjustInputZAxis(Vector3 vec)
	{
		Vector3 temp = vec;
		vec.x = -temp.y;
		vec.z = temp.x;
		vec.y = temp.z;
		return vec;
	}
	
	
	
	private IEnumerator RotateGently(Vector3 newAngles)
	{
		float i = 0.0f;
		float time = 0.5f;
		float rate = 1.0f/time;
		float delta = 0.0f;
		// Uses real time rather than Time.deltaTime, so the blend still advances when the time
		// scale is zero. i reaches 1 after about 0.5 s.
		float before = Time.realtimeSinceStartup;
		
		while (i < 1)
		{
			i += delta * rate;
			
			transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, newAngles, i);
			
			before = Time.realtimeSinceStartup;
			yield return null;
			delta = Time.realtimeSinceStartup - before; 

		}

	}
	
}
