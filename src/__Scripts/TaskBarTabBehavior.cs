/*
 * Drives one task bar tab's label and enabled state, covering the tab with a blocker sprite while
 * it is disabled.
 */
using UnityEngine;

public class TaskBarTabBehavior : MonoBehaviour 
{
	public int barNumber;
	public UISprite disabledBlocker;
	public UIButton barButton;
	public UILabel barLabel;

	public void SetLabel(string text)
	{
		barLabel.text = text;
	}

	public void SetEnabled(bool enabled)
	{
		barButton.enabled = enabled;
		if (enabled)
		{
			disabledBlocker.alpha = 0;
		}
		else
		{
			disabledBlocker.alpha = 1;
		}
	}

	public void DidPressTaskBarButton()
	{
		// Presses go to the shared task bar, identified by this tab's number.
		TaskBarBehavior.Instance.DidPressTaskBar(barNumber);
	}
}
