/*
 * When something is dropped on this object, broadcasts the dragged GameObject from pointerDrag
 * under SendDragItem.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class SendDropItemGO : MonoBehaviour, IDropHandler
{
    public void OnDrop(PointerEventData eventData)
    {
        MessageManager.Instance.Dispatch<GameObject>(LittleGame.SendDragItem, eventData.pointerDrag);  
    }
}
