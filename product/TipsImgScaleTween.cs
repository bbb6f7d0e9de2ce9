/*
 * Runs two looping attention effects started in Start. Every 4 seconds, one coroutine starts a
 * burst of random wobbles on keyImgTranRoot and the other starts a short scale pulse on
 * tipsTextTranRoot. Each burst is a chain of tweens in which every tween's completion starts the
 * next one. A counter field limits the chain and is reset when the chain stops.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TipsImgScaleTween : MonoBehaviour
{
    public Transform tipsTextTranRoot;
    public Transform keyImgTranRoot;


    public float scaleTime = .5f;
    public float angleTime = .1f;
    public int limitCount = 10;

    public int count = 0;
    public int limitScaleCount = 3;
    public int scaleCount = 0;
    void Start()
    {
        StartCoroutine(ShockKeyIMG());
        StartCoroutine(ShockTipsText());
    }

    //缩放动画
    void ScalePingpong(float scale)
    {
        // The exact float comparison works because the only values fed back are the 1.2f and 1.0f
        // assigned here. This chain never stops.
        if (scale == 1.2f)
        {
            scale = 1.0f;
        }
        else
        {
            scale = 1.2f;
        }

        tipsTextTranRoot.DOScale(scale, scaleTime).OnComplete(delegate ()
        {
            ScalePingpong(scale);
        });
    }
    void ShockScalePingpong(float scale)
    {
        // With limitScaleCount 3, the tweens go to 0.9, 1.1, 0.9, and then 1 on the fourth call;
        // the fifth call resets the count and stops. With defaults this takes 2 seconds, inside
        // the 4-second gap.
        if (scaleCount > limitScaleCount)
        {
            scaleCount = 0;
            return;
        }

        if (scale >= 1f)
        {
            scale = 0.9f;
        }
        else
        {
            scale = 1.1f;
        }

        if (scaleCount == limitScaleCount)
        {
            scale = 1f;
        }

        tipsTextTranRoot.DOScale(scale, scaleTime).OnComplete(delegate ()
        {
            ShockScalePingpong(scale);
        });

        scaleCount++;
    }
    void ShockPingpong(float angle)
    {
        // With limitCount 10, eleven tweens run, each swinging to the side opposite the last angle
        // and the eleventh returning to 0. The twelfth call resets the count, giving about 1.1
        // seconds per burst with defaults.
        if (count > limitCount)
        {
            count = 0;
            return;
        }

        if (angle >= 0)
        {
            angle = Random.Range(-15f, 0f);
        }
        else
        {
            angle = Random.Range(0f, 15f);
        }

        if (count == limitCount)
        {
            angle = 0;
        }
        keyImgTranRoot.DOLocalRotate(new Vector3(0, 0, angle), angleTime, RotateMode.Fast).OnComplete(delegate ()
        {
            ShockPingpong(angle);
        });

        count++;
    }

    IEnumerator ShockKeyIMG()
    {
        // Waits one frame before the first burst.
        yield return 1;
        while (true)
        {
            ShockPingpong(Random.Range(0, 15));
            yield return new WaitForSeconds(4f);
        }
    }

    IEnumerator ShockTipsText()
    {
        yield return 1;
        while (true)
        {
            ShockScalePingpong(1.1f);
            yield return new WaitForSeconds(4f);
        }
    }
}
