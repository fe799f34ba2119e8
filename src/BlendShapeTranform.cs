using UnityEngine;
using System.Collections;

// blend shape keyframe animation script
//
// Blend shape:
// creates a mesh by blending between multiple target meshses.

public class BlendShapeTranform : MonoBehaviour {
	private BlendShape b;
	private EventManager mEventManager;
	private bool isPaused = false;
	private bool countDownIsOn = false;
	
	private AudioSource myAudio;
	private int LevelNum = 1;	// initial level
	/// <summary>
	/// One entry per level 0..10. Load events above 10 are clamped to 10 to stay inside it.
	/// </summary>
	private int[] LevelIndex = new int[11];
	
	public AudioClip[] creaking = new AudioClip[4];

	
	
	void Awake()
	{
		myAudio = audio;
	}

	void Start () {
		b = GetComponent<BlendShape>();
		// b must be assigned first, because FindLevelIndex reads its targets.
		for(int i = 0; i <= 10; ++i)
		{
			LevelIndex[i] = FindLevelIndex(i);
		}
			
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		mEventManager.mLoadLevelEvent += OnLoadLevel;			// defined in script "EventManager"
		mEventManager.mCountDownStartEvent += OnCountDownStart;
		mEventManager.mCountDownStopEvent += OnCountDownStop;
		
	}
	
	private void OnLoadLevel(EventManager EM, CustomArg myArg)		// change mesh
	{
		// get desired level
		int newLevNum = myArg.GetNumber();
		if(newLevNum >= 10)
		{
			newLevNum = 10;
		}
		// my animation: animate between the old level to the new level!
		StartCoroutine(AnimateLevel(LevelNum, newLevNum));
		
		LevelNum = myArg.GetNumber();
		if(LevelNum >= 10)
		{
			LevelNum = 10;
		}	
	}
	
	private IEnumerator AnimateLevel(int levA, int levB)
	{
		// For an unchanged level no blend runs, but AnimationOver is still raised, so listeners
		// such as ColliderUpdater always get it.
		if(levA != levB)
		{
			int targetA = LevelIndex[levA];		// index to reference old level
			int targetB = LevelIndex[levB];		// index to reference new level
			float i = 0.0f;
			float time = 1.0f;					// animation time 
			float rate = 1.0f/time;
			
			PlaySound();
			
			while(i < 1)
			{
				// i can overshoot 1 on the last frame, so the weights are set exactly to 0 and 1
				// after the loop.
				i += Time.deltaTime * rate;			// 0 to 1 by time seconds
				
				// fade out for level blendshape A
				// fade in for level blendshape B
				b.targets[targetA].weight = 1.0f - i;
				b.targets[targetB].weight = i;
				yield return null;
			}
			// keep weights to full
			b.targets[targetA].weight = 0;
			b.targets[targetB].weight = 1;
		}
		// done with animation
		mEventManager.RiseAnimationOverEvent();				// defined in script "EventManager"
	}
	
	
	// return the blendshape target index(target that involves the input level) of the blendshape mesh file
	private int FindLevelIndex(int lev)
	{
		// Targets are matched by the name "polysurfAlley" plus the level number, among the first
		// ten only. Returns -1 when none matches.
		for(int i = 0; i < 10; ++i)
		{
			if(b.targets[i].name == "polysurfAlley" + lev.ToString())
			{
				return i;
			}
		}
		return (-1);
	}

	private void PlaySound()
	{
		// The upper bound is exclusive: 0..3 for the four clips.
		int sound = Random.Range(0,4);
		myAudio.clip = creaking[sound];		// set the audio clip
		myAudio.volume = 1;
		//only play if there's no countdown going on 
		if(!countDownIsOn)
		{
			myAudio.Play();	
		}
		else
		{
			// The clip is left pending so OnCountDownStop plays it.
			isPaused = true;
		}
	}
	
	private void OnCountDownStart(EventManager EM, System.EventArgs e)
	{
		countDownIsOn = true;
		if(myAudio.isPlaying)
		{
			// The creak is held back during a countdown and resumed by OnCountDownStop.
			myAudio.Pause();
			isPaused = true;
		}
	}
	
	private void OnCountDownStop(EventManager EM, System.EventArgs e)
	{
		countDownIsOn = false;
		if(isPaused)
		{
			myAudio.Play();
			isPaused = false;
		}
	}
}
