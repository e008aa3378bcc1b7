/*
 * Confirm window for resetting the game, open when the panel alpha is 1 and closed at 0. The reset
 * button opens it with click and alert sounds, cancel closes it, and confirm hands off to
 * LoadingScreenBehavior.ResetGame.
 */
using UnityEngine;

public class AlertResetGameBehavior : MonoBehaviour {
    public UIPanel windowPanel;

    public void Show() {
        windowPanel.alpha = 1.0f;
    }

    public void Hide() {
        windowPanel.alpha = 0.0f;
    }

    public void DidPressResetButton() {
        if(windowPanel.alpha == 1.0f) {
            return;
        }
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
        LoadingScreenBehavior.Instance.ResetGame();
    }
}
