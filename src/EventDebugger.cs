/*
 * Shows a short label on a TextMesh for each EventManager event it subscribes to in Start. A new
 * label goes in front of whatever text is already shown. The mesh is cleared one second after the
 * last change.
 */
using UnityEngine;
using System.Collections;

// displays on the gui all the events that triggered, and how many pins are left after a ball roll
public class EventDebugger : MonoBehaviour {
	private EventManager mEventManager;
	
	void Awake()
	{
		// Point filtering samples the font texture without blending between texels.
		renderer.material.mainTexture.filterMode = FilterMode.Point;
		GetComponent<TextMesh>().text = string.Empty;

	}
		
	void Start()
	{
		// All handlers are attached here, so labels appear only for events raised after Start has
		// run.
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		mEventManager.mBallInPinAreaEvent += OnBallInPinArea;
		mEventManager.mResetLevelEvent += OnResetLevel;
		mEventManager.mRoundOverEvent += OnRoundOver;
		mEventManager.mNPinsAreLeftEvent += OnNPinsAreLeft;
		mEventManager.mPauseMenuOnEvent += OnPauseMenuOn;
		mEventManager.mPauseMenuOffEvent +=  OnPauseMenuOff;
		mEventManager.mCountDownStartEvent += OnCountDownStart;
		mEventManager.mCountDownStopEvent += OnCountDownStop;
		mEventManager.mLoadLevelEvent += OnLoadLevel;
		mEventManager.mAnimationOverEvent +=  OnAnimationOver;
	}
	
	private void OnResetLevel(EventManager EM, System.EventArgs e)
	{
		SetText("ResetLevel Event");
	}
	
	private void OnLoadLevel(EventManager EM, CustomArg myArg)	
	{
		SetText("loaded Level " + myArg.GetNumber().ToString());
	}
	
	/// <summary>
	/// Labels build up. SetText("A") on empty text shows "A ", and then SetText("B") shows "B A ".
	/// </summary>
	private void SetText(string text_)
	{
		string oldText = GetComponent<TextMesh>().text;
		StartCoroutine(SetTextHelper(text_ + " " + oldText));
	}
	
	private IEnumerator SetTextHelper(string text_)
	{
		GetComponent<TextMesh>().text = text_;
		yield return new WaitForSeconds(1.0f);
		// If newer text has replaced this text, the coroutine stops without clearing. Only the
		// coroutine for the latest text empties the mesh.
		if(GetComponent<TextMesh>().text != text_)
		{
			yield break;
		}
		GetComponent<TextMesh>().text = string.Empty;
	}
	
	// display number of pins that are left
	private void OnNPinsAreLeft(EventManager EM, NumberOfPinsLeftEventArgs myArg)
	{
		// Three pins left shows "3 PinsAreLeft".
		SetText(myArg.GetNumberOfPins().ToString() + " PinsAreLeft");	// prints to screen		
	}
	
	// the following events are self explanatory
	private void OnPauseMenuOn(EventManager EM, System.EventArgs e)
	{
		SetText("PauseMenuOn");
	}
	
	private void OnAnimationOver(EventManager EM, System.EventArgs e)	//  animation is over (after a roll)
	{
		SetText("AnimationOver");
	}
	
	
	private void OnPauseMenuOff(EventManager EM, System.EventArgs e)
	{
		SetText("PauseMenuOff");
	}
	
	private void OnCountDownStart(EventManager EM, System.EventArgs e)
	{
		SetText("CountDownStart");
	}
	
	private void OnCountDownStop(EventManager EM, System.EventArgs e)
	{
		SetText("CountDownStop");
	}
	
	private void OnBallInPinArea(EventManager EM, System.EventArgs e)
	{
		SetText("BallInPinArea");
	}
	
	private void OnRoundOver(EventManager EM, System.EventArgs e)
	{
		SetText("RoundOver");
	}
}
