/*
 * On each 2D collision, broadcasts the other object's transform name under SendHitItem.
 */
using UnityEngine;

public class SendHitName : MonoBehaviour
{
  private  void OnCollisionEnter2D(Collision2D collision)
    {
        MessageManager.Instance.Dispatch<string>(LittleGame.SendHitItem, collision.transform.name);
    }
}
