// Stand-in for the DOTween plug-in (DG.Tweening): only Transform.DOScale, run frame by frame on a hidden object.
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static TweenRunner runner;

        // Brings localScale to (end, end, end) over that many (scaled) seconds.
        public static void DOScale(this Transform target, float endValue, float duration)
        {
            if (runner == null) runner = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            runner.StartCoroutine(Scale(target, new Vector3(endValue, endValue, endValue), duration));
        }

        static IEnumerator Scale(Transform target, Vector3 end, float duration)
        {
            Vector3 start = target.localScale;
            for (float t = 0; t < duration && target != null; )
            {
                yield return null;
                t += Time.deltaTime;
                if (target != null) target.localScale = start + (end - start) * System.Math.Min(t / duration, 1f);
            }
            if (target != null) target.localScale = end;
        }
    }

    public class TweenRunner : MonoBehaviour { }
}
