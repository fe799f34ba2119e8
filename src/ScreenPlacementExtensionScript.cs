/*
 * Extension methods that move a GameObject or Transform to the world point under one of nine
 * screen anchors, optionally inset by pixels, using a given camera or else Camera.main. All eight
 * public overloads pass through to DoScreenPlacement. It keeps the target's current depth from the
 * camera and converts the anchor pixel into world space with ScreenToWorldPoint.
 */
using UnityEngine;
 
public static class ScreenPlacementExtension  {
	public static void ScreenPlacement(this GameObject target, ScreenPosition position)
	{
		// Without a camera argument, Camera.main is read on each call, and without an offset no
		// pixel inset is applied.
		DoScreenPlacement(target.transform, position, Vector2.zero, Camera.main);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Camera renderingCamera)
	{
		DoScreenPlacement(target.transform, position, Vector2.zero, renderingCamera);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge)
	{
		DoScreenPlacement(target.transform, position, pixelsFromEdge, Camera.main);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
		DoScreenPlacement(target.transform, position, pixelsFromEdge, renderingCamera);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position)
	{
		DoScreenPlacement(target.transform, position, Vector2.zero, Camera.main);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position, Camera renderingCamera)
	{
		DoScreenPlacement(target.transform, position, Vector2.zero, renderingCamera);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge)
	{
		DoScreenPlacement(target.transform, position, pixelsFromEdge, Camera.main);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
		DoScreenPlacement(target.transform, position, pixelsFromEdge, renderingCamera);
	}

	private static void DoScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
	    Vector3 newPosition = Vector3.zero;
		// The depth uses world z only. It matches the distance ScreenToWorldPoint expects when the
		// camera faces along world +z without rotation, for example camera z -10 and target z 0
		// give 10.
		float viewDistance = -(renderingCamera.transform.position.z - target.transform.position.z);

		// Screen pixels start at the bottom-left. Upper anchors therefore subtract
		// pixelsFromEdge.y from Screen.height, and right anchors subtract x from Screen.width.
		// Middle and centre anchors add x and subtract y, moving right and down from the centre
		// line.
		switch(position)
	    {
	        case ScreenPosition.UpperLeft:
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.UpperMiddle:
		        // Screen.width/2 is integer division, so on a 1025-pixel-wide screen the centre is
		        // 512.
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(Screen.width/2+pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.UpperRight:
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(Screen.width - pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.Left:
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.Middle:
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(Screen.width/2+pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.Right:
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(Screen.width - pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.LowerLeft:
		        // Lower-left uses the offset as is: (10, 20) puts the target 10 pixels right of
		        // and 20 pixels above the corner.
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(pixelsFromEdge.x , pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.LowerMiddle:
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(Screen.width/2+pixelsFromEdge.x, pixelsFromEdge.y, viewDistance));
	            break;

	        case ScreenPosition.LowerRight:
		        newPosition = renderingCamera.ScreenToWorldPoint(
		        	new Vector3(Screen.width - pixelsFromEdge.x, pixelsFromEdge.y, viewDistance));
	            break;
	    }

		// For a position value outside the nine cases, newPosition stays Vector3.zero and the
		// target moves to the world origin.
		target.transform.position = newPosition;
	}

}
