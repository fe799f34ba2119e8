/*
 * Moves this object to one of ten fixed start positions each time the load-level event fires,
 * chosen by the level number in the event argument.
 */
using UnityEngine;

public class MoveStarPoint : MonoBehaviour 
{
	private EventManager mEventManager;
	
	private Vector3[] startPositions = new Vector3[10];
	
	void Awake()
	{
		// Entry i is the position for level i + 1; the first three levels share one position.
		startPositions[0] = new Vector3(0.0f,-0.5f,1.0f);
		startPositions[1] = new Vector3(0.0f,-0.5f,1.0f);
		startPositions[2] = new Vector3(0.0f,-0.5f,1.0f);
		startPositions[3] = new Vector3(0.0f,6.5f,2.7f);
		startPositions[4] = new Vector3(0.0f,3.5f,1.7f);
		startPositions[5] = new Vector3(0.3f,-0.5f,1.5f);
		startPositions[6] = new Vector3(0.0f,-12.0f,7.39f);
		startPositions[7] = new Vector3(-0.24f,-1.0f,1.59f-0.59f);
		startPositions[8] = new Vector3(0.0f,9.0f,2.7f);
		startPositions[9] = new Vector3(0.0f,13.0f,2.0f);
	}
	
	void Start () 
	{
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		
		mEventManager.mLoadLevelEvent += new EventManager.mLoadLevelDelegate(OnLoadLevel);
	
	}
	
	void OnLoadLevel(EventManager EM,CustomArg myArg)
	{
		int level = myArg.GetNumber();
		
		// Level numbers are one-based, hence the decrement, and levels above ten reuse the last
		// entry: level 12 → 10 → index 9, and level 3 → index 2.
		if (level>=10)
		{
			level = 10;
		}
		level--;
		
		transform.position = startPositions[level];
		
	}
	
	
}
