// Small replacement for DOTween (DG.Tweening), which no registry here serves: the Transform
// tweens that the scripts call, run linearly from the value at the start to the end value,
// advanced each frame by an updater component as DOTween's own are.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode
    {
        Fast
    }

    public class Tween
    {
        internal Transform target;
        internal float duration;
        internal float elapsed;
        internal Vector3 from;
        internal Vector3 to;
        internal Action<Vector3> set;
        internal TweenCallback onComplete;

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return TweenUpdater.Add(target, duration, target.position, endValue, value => target.position = value);
        }

        public static Tween DOScale(this Transform target, float endValue, float duration)
        {
            return TweenUpdater.Add(target, duration, target.localScale, new Vector3(endValue, endValue, endValue), value => target.localScale = value);
        }

        public static Tween DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            return TweenUpdater.Add(target, duration, target.localEulerAngles, endValue, value => target.localEulerAngles = value);
        }
    }

    public class TweenUpdater : MonoBehaviour
    {
        static TweenUpdater instance;
        static List<Tween> tweens = new List<Tween>();

        internal static Tween Add(Transform target, float duration, Vector3 from, Vector3 to, Action<Vector3> set)
        {
            if (instance == null)
                instance = new GameObject("[DOTween]").AddComponent<TweenUpdater>();
            Tween tween = new Tween { target = target, duration = duration, from = from, to = to, set = set };
            tweens.Add(tween);
            return tween;
        }

        // A tween whose target was destroyed is dropped; one that ends sets its end value exactly,
        // then calls its OnComplete once.
        void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.target == null)
                {
                    tweens.Remove(tween);
                    continue;
                }
                tween.elapsed += Time.deltaTime;
                if (tween.elapsed < tween.duration)
                {
                    tween.set(tween.from + (tween.to - tween.from) * (tween.elapsed / tween.duration));
                    continue;
                }
                tweens.Remove(tween);
                tween.set(tween.to);
                if (tween.onComplete != null)
                    tween.onComplete();
            }
        }
    }
}
