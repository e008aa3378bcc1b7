/*
 * Three-choice reply buttons. SetUp and SetColor fill in the labels, and Show makes the buttons
 * visible and starts a per-frame listener for the 1, 2 and 3 keys. A click or key press reports
 * its index, counting from 1, to the current script and hides the buttons. Alpha 0 marks the
 * buttons as hidden, and the click handlers ignore presses in that state.
 */
using UnityEngine;
using System.Collections;

public class TextButtonsBehavior : MonoBehaviour
{
	public UILabel button1;
	public UILabel button2;
	public UILabel button3;
	public UIWidget textButtonsWidget;
	
	#region MISC
	
	public void SetUp(string text1, string text2, string text3)
	{
		button1.text = text1;
		button2.text = text2;
		button3.text = text3;
	}
	
	public void SetColor(Color color)
	{
		button1.color = color;
		button2.color = color;
		button3.color = color;
	}
	
	#endregion
	
	#region BUTTON STUFF
	
	public void Show()
	{
		textButtonsWidget.alpha = 1f;
		StartCoroutine("KeyboardListener");
	}
	
	public void Hide()
	{
		textButtonsWidget.alpha = 0f;
	}
	
	#endregion
	
	#region INTERACTION
	
	public void DidPressButton1()
	{
		if (textButtonsWidget.alpha == 0.0f)
			return;
		
		// The index is reported before hiding; TestScriptBehavior's wait loop, for example, polls
		// for that value.
		BaseScriptBehavior.Instance.DidPressTextButton(1);
		SoundManagerBehavior.Instance.PlayMouseClick();
		// Stops the key listener so a later key press cannot send a second answer.
		StopCoroutine("KeyboardListener");
		Hide();
	}
	
	public void DidPressButton2()
	{
		if (textButtonsWidget.alpha == 0.0f)
			return;
		
		BaseScriptBehavior.Instance.DidPressTextButton(2);
		SoundManagerBehavior.Instance.PlayMouseClick();
		StopCoroutine("KeyboardListener");
		Hide();
	}
	
	public void DidPressButton3()
	{
		if (textButtonsWidget.alpha == 0.0f)
			return;
		
		BaseScriptBehavior.Instance.DidPressTextButton(3);
		SoundManagerBehavior.Instance.PlayMouseClick();
		StopCoroutine("KeyboardListener");
		Hide();
	}
	
	public IEnumerator KeyboardListener()
	{
		while (true)
		{
			// Keys count only while the display manager reports that it is showing.
			if (DisplayManagerBehavior.Instance.IsShowing)
			{
				if (Input.GetKeyDown(KeyCode.Alpha1))
				{
					BaseScriptBehavior.Instance.DidPressTextButton(1);
					SoundManagerBehavior.Instance.PlayBackspaceKeystroke();
					// Stopping by name from inside the coroutine ends it at the next yield;
					// without this stop the loop would never exit.
					StopCoroutine("KeyboardListener");
					Hide();
				}
				else if (Input.GetKeyDown(KeyCode.Alpha2))
				{
					BaseScriptBehavior.Instance.DidPressTextButton(2);
					SoundManagerBehavior.Instance.PlayBackspaceKeystroke();
					StopCoroutine("KeyboardListener");
					Hide();
				}
				else if (Input.GetKeyDown(KeyCode.Alpha3))
				{
					BaseScriptBehavior.Instance.DidPressTextButton(3);
					SoundManagerBehavior.Instance.PlayBackspaceKeystroke();
					StopCoroutine("KeyboardListener");
					Hide();
				}
			}
			yield return null;
		}
	}
	#endregion
}
