/*
 * Holds fixed starting camera positions and Euler orientations for levels 1 to 10. Awake fills
 * them in, and two getters read them by level number, clamping high levels to 10.
 */
using UnityEngine;

// stores initial camera position and orientation 
public class CameraInitialPositions : MonoBehaviour {
	/// <summary>
	/// Both arrays are indexed by level minus one, so slot 0 belongs to level 1.
	/// </summary>
	private Vector3[] startPositions = new Vector3[10];
	private Vector3[] startOrientations = new Vector3[10];
	
	void Awake()
	{
		startPositions[0]  = new Vector3(0.0f, 2.5f, -4.0f);
		startPositions[1]  = new Vector3(0.0f, 2.5f, -4.0f);
		startPositions[2]  = new Vector3(0.0f, 2.5f, -4.0f);
		startPositions[3]  = new Vector3(0.0f, 2.5f, -3.0f);
		startPositions[4]  = new Vector3(0.0f, 2.5f, -4.0f);
		startPositions[5]  = new Vector3(0.0f, 2.5f, -4.0f);
		startPositions[6]  = new Vector3(0.0f, 2.5f, -4.0f);
		startPositions[7]  = new Vector3(-1.0f, 2.5f, -4.0f);
		// Levels 9 and 10 use a higher camera (y 6) with a steeper downward tilt of 50 and 60
		// degrees.
		startPositions[8]  = new Vector3(0.0f, 6.0f, -3.0f);
		startPositions[9]  = new Vector3(0.0f, 6.0f, -3.0f);
	 
		startOrientations[0]  = new Vector3(20.0f, 0.0f, 0.0f);
		startOrientations[1]  = new Vector3(20.0f, 0.0f, 0.0f);
		startOrientations[2]  = new Vector3(20.0f, 0.0f, 0.0f);
		startOrientations[3]  = new Vector3(30.0f, 0.0f, 0.0f);
		startOrientations[4]  = new Vector3(20.0f, 0.0f, 0.0f);
		startOrientations[5]  = new Vector3(20.0f, 0.0f, 0.0f);
		startOrientations[6]  = new Vector3(20.0f, 0.0f, 0.0f);  
		startOrientations[7]  = new Vector3(20.0f, 0.0f, 0.0f);
		startOrientations[8]  = new Vector3(50.0f, 0.0f, 0.0f);
		startOrientations[9]  = new Vector3(60.0f, 0.0f, 0.0f);
	}
	
	// returns the initial camera position for the level
	public Vector3 GetCameraPos(int lev)
	{
		// Every level from 10 up shares the last slot, so level 12 returns startPositions[9].
		// Callers must pass a level of at least 1.
		if(lev >= 10)
		{
			lev = 10;
		}
		return startPositions[lev-1];
	}
	// returns the initial camera orientation for the level
	public Vector3 GetCameraOrientation(int lev)
	{
		// Uses the same clamp as GetCameraPos, so position and orientation always come from the
		// same slot.
		if(lev >= 10)
		{
			lev = 10;
		}
		return startOrientations[lev-1];
	}
}
