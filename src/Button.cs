/*
 * Base for clickable scene objects: on left mouse release, a ray from myCam through the cursor
 * calls ButtonAction only if this object's collider is the first thing it hits.
 */
using UnityEngine;

public abstract class Button : MonoBehaviour
{
    private RaycastHit MyRaycastHit;
    private Ray MyRay;
    private Collider buttonCollider;
    /// <summary>
    /// Subclasses must set this before BaseUpdate runs, since every click uses it.
    /// </summary>
    protected Camera myCam;
    
    private void Awake()
    {
        buttonCollider = collider;
    }

    protected void BaseUpdate()
    {
        if (Input.GetMouseButtonUp(0))
        {
            MyRay = myCam.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(MyRay,out MyRaycastHit) && MyRaycastHit.collider == buttonCollider)
            {
                ButtonAction();
            }
        }
    }

    protected abstract void ButtonAction();

}
