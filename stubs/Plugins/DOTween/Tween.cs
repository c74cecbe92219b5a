// Stand-in for the DOTween plug-in: tweens, advanced each frame by a runner object, calling OnComplete at the end.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate void TweenCallback<in T>(T value);

    public abstract class Tween
    {
        internal float duration;
        internal float elapsed;
        internal bool killed;
        internal TweenCallback onComplete;

        /// <summary>The target the tween works on; when it is destroyed the tween is dropped, as DOTween's safe mode does.</summary>
        internal UnityEngine.Object target;

        internal abstract void Apply(float eased);

        /// <summary>Advances the tween; returns true when it has ended.</summary>
        internal bool Step(float deltaTime)
        {
            if (killed)
                return true;
            if (!ReferenceEquals(target, null) && target == null)
            {
                killed = true;
                return true;
            }
            elapsed += deltaTime;
            float t = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
            Apply(OutQuad(t));
            if (t < 1f)
                return false;
            killed = true;
            if (onComplete != null)
                onComplete();
            return true;
        }

        // DOTween's default ease.
        static float OutQuad(float t)
        {
            return -t * (t - 2f);
        }
    }

    public abstract class Tweener : Tween
    {
    }

    internal class ValueTweener<T> : Tweener
    {
        readonly Func<T> getFrom;
        readonly T to;
        T from;
        bool started;
        readonly Func<T, T, float, T> lerp;
        readonly Action<T> setter;

        /// <summary>The start value is read when the tween first runs, as DOTween does.</summary>
        internal ValueTweener(Func<T> getFrom, T to, float duration, Func<T, T, float, T> lerp, Action<T> setter)
        {
            this.getFrom = getFrom;
            this.to = to;
            this.duration = duration;
            this.lerp = lerp;
            this.setter = setter;
        }

        internal override void Apply(float eased)
        {
            if (!started)
            {
                started = true;
                from = getFrom();
            }
            setter(lerp(from, to, eased));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
