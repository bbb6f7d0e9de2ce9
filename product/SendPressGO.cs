/*
 * Reports the press state of this object under SendPress: pointer down sends this GameObject with
 * true, pointer up sends it with false. Listeners therefore need a two-argument GameObject, bool
 * handler.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SendPressGO : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        MessageManager.Instance.Dispatch<GameObject, bool>(LittleGame.SendPress, gameObject, true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        MessageManager.Instance.Dispatch<GameObject, bool>(LittleGame.SendPress, gameObject, false);
    }
}
