/*
 * Shows a colour swatch popup by setting its widget alpha to 1. A pressed swatch's sprite colour
 * is saved as the text or background colour, depending on pickerType. The popup hides itself on
 * the first mouse release after it opens.
 */
using UnityEngine;
using System.Collections;

public class ColorPickerBehavior : MonoBehaviour
{
	private UIWidget widget;
	public ColorPickerType pickerType;
	
	#region MISC
	
	public void Start()
	{
		widget = GetComponent<UIWidget>();
	}
	
	public void Show()
	{
		// Alpha 1 means the popup is already open; returning here avoids a second click sound and
		// a second dismiss coroutine.
		if (widget.alpha == 1.0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		widget.alpha = 1.0f;
		StartCoroutine(DismissWithPress());
	}
	
	public void Hide()
	{
		widget.alpha = 0.0f;
	}
	
	#endregion
	
	#region INTERACTION
	
	public void DidPressColorSwatch(GameObject swatch)
	{
		if (widget.alpha == 0.0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		Color color = swatch.GetComponentInChildren<UISprite>().color;
		if (pickerType == ColorPickerType.TextColor)
		{
			DisplayManagerBehavior.Instance.SaveTextColor(color);
		}
		else if (pickerType == ColorPickerType.BackColor)
		{
			DisplayManagerBehavior.Instance.SaveBackColor(color);
		}
	}
	
	private IEnumerator DismissWithPress()
	{
		// Skips the frame that opened the popup, so a mouse release in that same frame does not
		// close it at once.
		yield return null;
		while (widget.alpha == 1.0f)
		{
			if (Input.GetMouseButtonUp(0))
				Hide();
			yield return null;
		}
	}
	
	#endregion
}
