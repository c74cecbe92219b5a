// Stand-in for the DOTween plug-in: the shortcut tweens the files start (DOVirtual.Float, Transform.DOMove).
using UnityEngine;

namespace DG.Tweening
{
    public static class DOVirtual
    {
        public static Tweener Float(float from, float to, float duration, TweenCallback<float> onVirtualUpdate)
        {
            // Linear here; DOTween applies its default ease, OutQuad.
            return TweenRunner.Start(new ValueTweener<float>(() => from, to, duration, (a, b, t) => a + (b - a) * t, v => onVirtualUpdate(v)));
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Tweener tween = new ValueTweener<Vector3>(() => target.position, endValue, duration, (a, b, t) => a + (b - a) * t,
                v => target.position = snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v);
            tween.target = target;
            return TweenRunner.Start(tween);
        }
    }
}
