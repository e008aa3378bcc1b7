/*
 * Exposes NGUI widgets for a screen dimmer and an input blocker, and lets callers toggle or fade
 * them. WaitingAction pairs an action type with a duration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WaitingAction
{
    public WaitingAction(WaitingActionType type, float duration)
    {
        ActionType = type;
        ActionDuration = duration;
    }

    public WaitingActionType ActionType { get; set; }
    public float ActionDuration { get; set; }
}

public class EffectsBehavior : MonoBehaviour {

    public UIWidget dimWidget = null;
    public UIWidget blockingWidget = null;

    /// <summary>
    /// Searches the scene on every access and returns null if there is no instance.
    /// </summary>
    public static EffectsBehavior Instance {
        get {
            return GameObject.FindObjectOfType <EffectsBehavior>();
        }
    }

    public void SetBlocking (bool blocking) {
        blockingWidget.collider.enabled = blocking;
    }

    public void SetDimmer (bool isDim) {
        dimWidget.alpha = isDim ? 1 : 0;
    }

    /// <summary>
    /// Fades alpha linearly when run as a coroutine. The loop exits before t reaches time, so it
    /// never sets the exact final value of 1 or 0.
    /// </summary>
    public IEnumerator FadeDimmer (float time, bool shouldShow) {
        float t = 0;
        while (t < time) {
            dimWidget.alpha = shouldShow ? t/time : 1 - t/time;
            t += Time.deltaTime;
            yield return null;
        }
    }

}
