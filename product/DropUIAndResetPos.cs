/*
 * Makes a draggable UI element spring back: after the base release handling, it tweens over 0.3
 * seconds to the world position it had at Start.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DropUIAndResetPos : DragUI
{
    private Vector3 startPos;
    protected override void Start()
    {
        base.Start();
        // Read after base.Start, so later drags never move the home position.
        startPos = transform.position;
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        transform.DOMove(startPos, 0.3f);
    }
}
