/*
 * When clicked, plays the click sound and then broadcasts this object's configured num string
 * under SendNum.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SendNum : MonoBehaviour, IPointerClickHandler 
{
    public string num;
    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound(MusicType.Click);
        MessageManager.Instance.Dispatch<string>(LittleGame.SendNum, num);  
    }
}
