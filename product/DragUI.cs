using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Moves the object with the pointer while it is dragged. ImgScale sends SendCanDrag false when a
/// pinch starts, and while that is the last value a drag moves nothing.
/// </summary>
public class DragUI : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    private bool canDrag = true;

    protected virtual void Start()
    {
        MessageManager.Instance.AddListener<bool>(LittleGame.SendCanDrag, CanDrag);
    }

    void CanDrag(bool value)
    {
        canDrag = value;
    }

    // Unity sends pointer-up only to an object that took the pointer-down.
    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        if (canDrag)
        {
            transform.position += (Vector3)eventData.delta;
        }
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
    }

    private void OnDestroy()
    {
        MessageManager.Instance.RemoveListener<bool>(LittleGame.SendCanDrag, CanDrag);
    }
}
