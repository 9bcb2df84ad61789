/*
 * Shrinks the object to near-zero scale with an eased tween, then deactivates it once the tween
 * finishes.
 */
using UnityEngine;

public class AUIAnimationClose : MonoBehaviour
{
    public float duration = 0.2f;

    public void OnClose()
    {
        TweenScale ts = TweenScale.Begin(gameObject, duration, new Vector3(0.01f, 0.01f, 0.01f));
        ts.method = UITweener.Method.EaseInOut;
        // Deactivating here, not in OnClose, keeps the shrink visible.
        ts.onFinished = Close;
    }

    private void Close(UITweener sender) {
        gameObject.SetActive(false);
    }
}
