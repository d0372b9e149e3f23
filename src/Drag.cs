/*
 * Lets the player drag an object with the pointer and raises down, move and up events for
 * listeners. On release the object always snaps back to where the press began, so any drop outcome
 * has to come from the listeners or from collisions during the drag.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
 

    Vector3 screenPoint;
    Vector3 offset;

    void OnMouseDown()
    {
        
        // Storing the gap between object and pointer keeps the grab point under the finger, so the
        // object's centre does not jump to the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z));
        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
           
        }
        GameManager.Instance.oldPos= gameObject.transform.position;
        
    }

    void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }
    void OnMouseUp()
    { 
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
            
        }
        
     gameObject.transform.position=GameManager.Instance.oldPos;
    }
}
