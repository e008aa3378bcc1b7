/*
 * A text field with a blinking '|' cursor. While shouldDisplay is set, textBouncer adds and
 * removes the cursor every flashTime seconds, and the ContentText getter strips the cursor from
 * what it returns. StringExtensions supplies the last-character helpers used for this.
 */
using UnityEngine;
using System.Collections;

public static class StringExtensions
{
	public static string RemoveLast(this string s)
	{
		// Callers here use it only after GetLast has matched '|', so the string is never empty.
		return s.Substring(0, s.Length - 1);
	}
	
	public static char GetLast(this string s)
	{
		// Returns a space for an empty string, so callers can compare the last character without a
		// length check.
		if (s.Length == 0)
			return ' ';
		else
			return s[s.Length-1];
	}
}

public class TextFieldBehavior : MonoBehaviour
{
	public UILabel textField;
	public UISprite textBackground;
	private int frameCount = 0;
	private bool shouldDisplay = false;
	private float flashTime = 0.25f;
	
	public bool CanTapToType { get; set; }
	
	public string ContentText
	{
		set
		{
			this.textField.text = value;
			// The reset makes the next tick even, which removes rather than adds the cursor, so
			// new text first shows without it.
			frameCount = 0;
		}
		
		get
		{
			if (textField.text.GetLast().Equals('|'))
			{
				return textField.text.Substring(0, textField.text.Length - 1);
			}
			return textField.text;
		}
	}
	
	#region MISC
	
	public void SetTextColor(Color color)
	{
		textField.color = color;
	}
	
	public void SetBackColor(Color color)
	{
		textBackground.color = color;
	}
	
	#endregion
	
	#region INTERACTION
	
	public void DidTapBackground()
	{
		if (CanTapToType)
			DisplayManagerBehavior.Instance.DidTapWindow = true;
	}
	
	#endregion
	
	#region TEXT FIELD STUFF
	
	public void ShowDisplay()
	{
		shouldDisplay = true;
		// Stopping and then starting by name restarts the blink loop, so repeated calls never
		// leave two loops appending cursors.
		StopCoroutine("textBouncer");
		StartCoroutine("textBouncer");
	}
	
	public void HideDisplay()
	{
		shouldDisplay = false;
		if (textField.text.GetLast().Equals('|'))
		{
			textField.text = textField.text.RemoveLast();
		}
	}
	
	private IEnumerator textBouncer()
	{
		while (shouldDisplay)
		{
			// Even counts strip the cursor and odd counts add it; with flashTime 0.25 the cursor
			// is on for a quarter second out of every half second.
			if (frameCount % 2 == 0)
			{
				if (textField.text.GetLast().Equals('|'))
				{
					textField.text = textField.text.RemoveLast();
				}
			}
			else
			{
				textField.text = textField.text + "|";
			}
			frameCount++;
			yield return new WaitForSeconds(flashTime);
		}
	}
	
	#endregion
}
