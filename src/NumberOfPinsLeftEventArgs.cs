/*
 * Carries a pin count as event data, read back through GetNumberOfPins.
 */
using UnityEngine;

public class NumberOfPinsLeftEventArgs : System.EventArgs {
	
	private int mNumberOfPins;
	
	public NumberOfPinsLeftEventArgs(int num)
	{
		mNumberOfPins = num;
	}
	
	public int GetNumberOfPins()
	{
		return mNumberOfPins;
	}
	
}
