using UnityEngine;

// changes the textures of the bowling ball
public class BallTextureSwapper : MonoBehaviour {
	private EventManager mEventManager;
	
	public Texture2D[] mTexture = new Texture2D[4];     // stores all the ball textures

	
	void Start () {
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();
		mEventManager.mSwapPlayerEvent += OnSwapPlayer;	// defined in script "EventManager"
		
		// The colour is applied at start only when practiceLevel is -1.
		if(GameState.practiceLevel == -1)
		{
			// currentPlayer is 1-based, hence the minus one.
			SwapColor((int)GameState.ballColor[GameState.currentPlayer - 1]);		
		}
	}
	
	// handler for dealing with change of texture
	public void SwapColor(int colornum)
	{
		// Out-of-range indices are ignored and the current texture stays.
		if(colornum >= mTexture.Length || colornum < 0)
			return;
		
		GetComponent<Renderer>().material.SetTexture("_MainTex", mTexture[colornum]);
	}
	
	private void OnSwapPlayer(EventManager EM, System.EventArgs e)
	{
		SwapColor((int)GameState.ballColor[GameState.currentPlayer - 1]);
	}
}
