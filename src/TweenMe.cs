using System;
using UnityEngine;

/// <summary>
/// Panel animation: scales in from zero on Show and out to zero on Close, in unscaled time.
/// </summary>
public class TweenMe : MonoBehaviour
{
    private const float TIME = 0.3f;

    public void Show()
    {
        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;
        LeanTween.scale(gameObject, Vector3.one, TIME).setUseEstimatedTime(true);
    }

    public void Close(Action onComplete = null)
    {
        LeanTween.scale(gameObject, Vector3.zero, TIME).setUseEstimatedTime(true).setOnComplete(onComplete);
    }
}
