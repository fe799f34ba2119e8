/*
 * Event argument carrying one integer, fixed at construction and read by GetNumber.
 */
using UnityEngine;

public class CustomArg : System.EventArgs {
	private int myNum;
	
	public CustomArg(int num)
	{
		myNum = num;
	}
	
	public int GetNumber()
	{
		return myNum;
	}
}
