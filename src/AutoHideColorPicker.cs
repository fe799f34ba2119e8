/*
 * Turns this picker and all its children off at start when its number exceeds the player count.
 */
using UnityEngine;

public class AutoHideColorPicker : MonoBehaviour
{
    public int colorPickerNumber;
	// Use this for initialization
	void Start ()
	{
	    if (GameState.numberOfPlayers < colorPickerNumber)
	    {
	        gameObject.SetActiveRecursively(false);
	    }
	}
}
