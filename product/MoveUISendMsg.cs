/*
 * Makes a draggable UI element that, after the base release handling, broadcasts its own Transform
 * under SendMoveUI so listeners receive the released object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MoveUISendMsg : DragUI
{
    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        MessageManager.Instance.Dispatch<Transform>(LittleGame.SendMoveUI, transform);
    }
}
