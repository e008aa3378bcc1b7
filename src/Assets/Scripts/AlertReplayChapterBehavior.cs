/*
 * Confirms replaying an earlier chapter. DidPressOldLevel stores the level index and opens the
 * window, and confirm makes that index the current level before loading its game scene. Open and
 * closed are panel alpha 1 and 0, and each handler returns early in the wrong state, so a second
 * level press while the window is open keeps the first index.
 */
using UnityEngine;

public class AlertReplayChapterBehavior : MonoBehaviour {
    public UIPanel windowPanel;

    private int levelIndex;

    public void Show() {
        windowPanel.alpha = 1.0f;
    }

    public void Hide() {
        windowPanel.alpha = 0.0f;
    }

    public void DidPressOldLevel(int level) {
        if(windowPanel.alpha == 1.0f) {
            return;
        }
        levelIndex = level;
        SoundManagerBehavior.Instance.PlayMouseClick();
        SoundManagerBehavior.Instance.PlayXPAlert();
        Show();
    }

    public void DidPressCancel() {
        if(windowPanel.alpha == 0.0f) {
            return;
        }
        SoundManagerBehavior.Instance.PlayMouseClick();
        Hide();
    }

    public void DidPressConfirm() {
        if(windowPanel.alpha == 0.0f) {
            return;
        }
        SoundManagerBehavior.Instance.PlayMouseClick();
        ChatValues.SetCurrentLevel(levelIndex);
        LoadingScreenBehavior.Instance.LoadGameScene(levelIndex);
    }

    /// <summary>
    /// Searches the scene on every access instead of caching the result, so it returns null when no
    /// instance is loaded.
    /// </summary>
    public static AlertReplayChapterBehavior Instance {
        get { return (AlertReplayChapterBehavior)GameObject.FindObjectOfType(typeof(AlertReplayChapterBehavior)); }
    }
}
