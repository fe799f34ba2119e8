/*
 * Shows "Level N" on this object's TextMesh each time the load-level event fires, taking N from
 * the event argument; Start subscribes to that event.
 */
using UnityEngine;

public class LevelTextFieldScript : MonoBehaviour 
{
	private EventManager mEventManager;
	
	private int LevelNum = 1;
	
	void Awake()
	{
		// Point filtering draws the text texture without smoothing, so it stays sharp when scaled.
		renderer.material.mainTexture.filterMode = FilterMode.Point;	
	}
	
	void Start () 
	{
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		
		mEventManager.mLoadLevelEvent += new EventManager.mLoadLevelDelegate(OnLoadLevel);
	
	}
	
	void OnLoadLevel(EventManager EM,CustomArg myArg)
	{
		LevelNum = myArg.GetNumber();
		
		SetText("Level "+LevelNum.ToString());
		
	}

	
	public void SetText (string text_)
	{
		GetComponent<TextMesh>().text = text_;
	}

	
}
