/*
 * Plays a pop-up scale animation that grows the object to scale 1 and then destroys it. By default
 * the grow takes 0.5 seconds, followed by a 0.5-second shrink to 0 and destruction, and callback
 * is never called. With isJustEnlarge, the grow takes 1.5 seconds and is followed immediately by
 * callback and destruction.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TweenScale : MonoBehaviour
{
    public bool isJustEnlarge;
    // Start is called before the first frame update
    void Start()
    {
     
    }

    public void SetInfo(System.Action callback)
    {
        float time = .5f;
        if (isJustEnlarge)
        {
            time = 1.5f;
        }

        transform.DOScale(1, time).OnComplete(delegate () 
        {
            if (!isJustEnlarge)
            {
                transform.DOScale(0, .5f).OnComplete(delegate ()
                {
                    Destroy(gameObject);
                });
            }
            else
            {
                // A null callback is skipped.
                if (callback != null)
                {
                    callback();
                }
                Destroy(gameObject);
            }
        });
    }
}
