using UnityEngine;

//Update the mesh collider to comply with the mesh

public class ColliderUpdater : MonoBehaviour {
	private EventManager mEventManager;
	private BlendShape b;
	private int lastLevNum = 1;
	private int newLevel = 1;
	
	void Start () {
		b = GetComponent<BlendShape>();
		mEventManager = GameObject.Find("EventManagerGO").GetComponent<EventManager>();		
		mEventManager.mLoadLevelEvent += OnLoadLevel;					// defined in script "EventManager"
		mEventManager.mAnimationOverEvent +=  OnAnimationOver;
	}
					
	private void OnLoadLevel(EventManager EM, CustomArg myArg)
	{
		newLevel = myArg.GetNumber();
		
		// Levels 11 and 12 are excluded. For other levels the collider is cleared while the mesh
		// blends.
		if( (newLevel != lastLevNum) && (newLevel != 11) && (newLevel != 12) )				// not including first levels!
		{
			GetComponent<MeshCollider>().sharedMesh = null;								// reset sharedmesh
		}
	}
	
	private void OnAnimationOver(EventManager EM, System.EventArgs e)
	{
		if(( newLevel != lastLevNum) && (newLevel != 11) && (newLevel != 12))		// not including first levels!
		{
			// The collider gets its own copy of the blended output mesh, taken once the animation
			// has finished.
			GetComponent<MeshCollider>().sharedMesh = MeshHelpers.DuplicateMesh(b.outMesh, b.outMesh.name + " (ColliderDuplicate)");
			
			b.outMesh.RecalculateBounds();
		}
		// Updated even for skipped levels, so the next comparison starts from the last loaded
		// level.
		lastLevNum = newLevel;
	}
}
