/*
 * Broadcasts game-wide notifications: components subscribe to its events, and any script holding
 * this manager calls the matching Rise method to notify them all at once. Each Rise method invokes
 * its event only when it has subscribers. All but two events pass the shared field e; the
 * pins-left and load-level events instead wrap an int in a fresh argument object. Update also
 * raises practice-over, load-level and game-over events from keyboard keys.
 */
using UnityEngine;
using System;

public class EventManager : MonoBehaviour
{
    /// <summary>
    /// Shared argument passed by every event without its own payload; nothing here assigns it, so
    /// handlers may receive null.
    /// </summary>
    public EventArgs e;

    #region mBallInPinAreaEvent
    /// <summary>
    /// Every delegate here takes the raising EventManager as sender plus an argument object, so
    /// handlers can reach this manager.
    /// </summary>
    public delegate void mBallInPinAreaDelegate(EventManager EM, EventArgs e);
    public event mBallInPinAreaDelegate mBallInPinAreaEvent;

    public void RiseEventBallInPinArea()
    {
        // The event is null until something subscribes, so invoking it unguarded would throw a
        // NullReferenceException; the same guard repeats in every Rise method.
        if (mBallInPinAreaEvent != null)
        {
            // Invokes all subscribers synchronously in the order they subscribed, before this
            // method returns.
            mBallInPinAreaEvent(this, e);
        }
    }
    #endregion


    #region mResetLevelEvent
    public delegate void mResetLevelDelegate(EventManager EM, EventArgs e);
    public event mResetLevelDelegate mResetLevelEvent;

    public void RiseResetLevelEvent()
    {
        if (mResetLevelEvent != null)
        {
            mResetLevelEvent(this, e);
        }
    }
    #endregion

    #region mRoundOverEvent
    public delegate void mRoundOverDelegate(EventManager EM, EventArgs e);
    public event mRoundOverDelegate mRoundOverEvent;
    public void RiseRoundOverEvent()
    {
        if (mRoundOverEvent != null)
        {
            mRoundOverEvent(this, e);
        }
    }
    #endregion

    #region mNPinsAreLeftEvent
    /// <summary>
    /// Unlike most events here, this one carries a payload: NumberOfPinsLeftEventArgs built from
    /// the count passed in.
    /// </summary>
    public delegate void mNPinsAreLeftDelegate(EventManager EM, NumberOfPinsLeftEventArgs myArg);
    public event mNPinsAreLeftDelegate mNPinsAreLeftEvent;
    public void RiseNPinsAreLeftEvent(int n)
    {
        // Built before the subscriber check, so an argument object is created even when nobody
        // listens.
        NumberOfPinsLeftEventArgs myArg = new NumberOfPinsLeftEventArgs(n);
        if (mNPinsAreLeftEvent != null)
        {
            mNPinsAreLeftEvent(this, myArg);
        }
    }
    #endregion


    #region mPauseMenuOffEvent
    public delegate void mPauseMenuOffDelegate(EventManager EM, EventArgs e);
    public event mPauseMenuOffDelegate mPauseMenuOffEvent;
    public void RisePauseMenuOffEvent()
    {
        if (mPauseMenuOffEvent != null)
        {
            mPauseMenuOffEvent(this, e);
        }
    }
    #endregion

    #region mPauseMenuOnEvent
    public delegate void mPauseMenuOnDelegate(EventManager EM, EventArgs e);
    public event mPauseMenuOnDelegate mPauseMenuOnEvent;
    public void RisePauseMenuOnEvent()
    {
        if (mPauseMenuOnEvent != null)
        {
            mPauseMenuOnEvent(this, e);
        }
    }
    #endregion


    #region mCountDownStartEvent
    public delegate void mCountDownStartDelegate(EventManager EM, EventArgs e);
    public event mCountDownStartDelegate mCountDownStartEvent;
    public void RiseCountDownStartEvent()
    {
        if (mCountDownStartEvent != null)
        {
            mCountDownStartEvent(this, e);
        }
    }
    #endregion

    #region mCountDownStopEvent
    public delegate void mCountDownStopDelegate(EventManager EM, EventArgs e);
    public event mCountDownStopDelegate mCountDownStopEvent;
    public void RiseCountDownStopEvent()
    {
        if (mCountDownStopEvent != null)
        {
            mCountDownStopEvent(this, e);
        }
    }
    #endregion

    #region mLoadLevelEvent
    /// <summary>
    /// Also carries a payload; the int given to RiseLoadLevelEvent is wrapped in a CustomArg, so
    /// pressing 2 sends a CustomArg built from 2.
    /// </summary>
    public delegate void mLoadLevelDelegate(EventManager EM, CustomArg myArg);
    public event mLoadLevelDelegate mLoadLevelEvent;
    public void RiseLoadLevelEvent(int n)
    {
        CustomArg myArg = new CustomArg(n);
        if (mLoadLevelEvent != null)
        {
            mLoadLevelEvent(this, myArg);
        }
    }

    #endregion


    #region mAnimationOverEvent
    public delegate void mAnimationOverDelegate(EventManager EM, EventArgs e);
    public event mAnimationOverDelegate mAnimationOverEvent;
    public void RiseAnimationOverEvent()
    {
        if (mAnimationOverEvent != null)
        {
            mAnimationOverEvent(this, e);
        }
    }
    #endregion

    #region mBallIsBackEvent
    public delegate void mBallIsBackDelegate(EventManager EM, EventArgs e);
    public event mBallIsBackDelegate mBallIsBackEvent;
    public void RiseBallIsBackEvent()
    {
        if (mBallIsBackEvent != null)
        {
            mBallIsBackEvent(this, e);
        }
    }
    #endregion


    #region mGameOverEvent
    public delegate void mGameOverDelegate(EventManager EM, EventArgs e);
    public event mGameOverDelegate mGameOverEvent;
    public void RiseGameOverEvent()
    {
        if (mGameOverEvent != null)
        {
            mGameOverEvent(this, e);
        }
    }
    #endregion

    #region mPracticeOverEvent
    public delegate void mPracticeOverDelegate(EventManager EM, EventArgs e);
    public event mPracticeOverDelegate mPracticeOverEvent;
    public void RisePracticeOverEvent()
    {
        if (mPracticeOverEvent != null)
        {
            mPracticeOverEvent(this, e);
        }
    }
    #endregion


    #region mCameraIsRotatedEvent
    public delegate void mCameraIsRotatedDelegate(EventManager EM, EventArgs e);
    public event mCameraIsRotatedDelegate mCameraIsRotatedEvent;
    public void RiseCameraIsRotatedEvent()
    {
        if (mCameraIsRotatedEvent != null)
        {
            mCameraIsRotatedEvent(this, e);
        }
    }
    #endregion

    #region mSwapPlayerEvent
    public delegate void mSwapPlayerDelegate(EventManager EM, EventArgs e);
    public event mSwapPlayerDelegate mSwapPlayerEvent;
    public void RiseSwapPlayerEvent()
    {
        if (mSwapPlayerEvent != null)
        {
            mSwapPlayerEvent(this, e);
        }
    }
    #endregion



    // FOR TESTING
    void Update()
    {
        // Debug shortcuts: each key raises its event once when released, since GetKeyUp is true
        // only in the frame the key comes up.
        if (Input.GetKeyUp("1"))
        {
            // Key 1 ends practice instead of loading a level.
            RisePracticeOverEvent();
        }
        if (Input.GetKeyUp("2"))
        {
            // Keys 2 through 9 load the level with the same number.
            RiseLoadLevelEvent(2);
        }
        if (Input.GetKeyUp("3"))
        {
            RiseLoadLevelEvent(3);
        }
        if (Input.GetKeyUp("4"))
        {
            RiseLoadLevelEvent(4);
        }
        if (Input.GetKeyUp("5"))
        {
            RiseLoadLevelEvent(5);
        }
        if (Input.GetKeyUp("6"))
        {
            RiseLoadLevelEvent(6);
        }
        if (Input.GetKeyUp("7"))
        {
            RiseLoadLevelEvent(7);
        }
        if (Input.GetKeyUp("8"))
        {
            RiseLoadLevelEvent(8);
        }
        if (Input.GetKeyUp("9"))
        {
            RiseLoadLevelEvent(9);
        }
        if (Input.GetKeyUp("0"))
        {
            // Key 0 loads level 10, following 9 on the keyboard row.
            RiseLoadLevelEvent(10);
        }
        if (Input.GetKeyUp("o"))
        {
            // Checked independently of the number keys, so several keys released in one frame
            // raise several events.
            RiseGameOverEvent();
        }
    }

}
