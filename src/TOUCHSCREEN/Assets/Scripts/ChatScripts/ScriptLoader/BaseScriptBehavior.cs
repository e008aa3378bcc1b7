/*
 * Base for chapter scripts. Subclasses fill the buddy list, play the script, and receive
 * answer-button and info-button presses. WaitOnAnswer shows three buttons and yields each frame
 * until answer turns nonzero, which the subclass sets when a button is pressed. Achievements reach
 * Steam only when SteamManager is initialized.
 */
using UnityEngine;
using System.Collections;
using Steamworks;

public abstract class BaseScriptBehavior : MonoBehaviour
{
	public static BaseScriptBehavior Instance
	{
		get
		{
			return GameObject.FindObjectOfType(typeof(BaseScriptBehavior)) as BaseScriptBehavior;
		}
	}
	
	protected int answer;
	
	protected DisplayManagerBehavior dmb
	{
		get
		{
			return DisplayManagerBehavior.Instance;
		}
	}
	
	#region MISC
	
	public abstract void SetUpBuddyList();
	
	public abstract void PlayScript();
	
	protected IEnumerator WaitOnAnswer(string button1, string button2, string button3)
	{
		dmb.DisplayButtons(button1, button2, button3);
		// Resetting to 0 keeps an earlier answer from ending this wait. Since 0 means no answer
		// yet, a pressed button must store a nonzero value.
		answer = 0;
		while (answer == 0)
		{
			yield return null;
		}
	}
	
	#endregion
	
	#region ACHIEVEMENTS
	
	protected void SetCompletionAchievement(int chapter)
	{
		// Chapter 1 becomes "CHAPTER_1_COMPLETE".
		SetAchievement("CHAPTER_" + chapter + "_COMPLETE");
	}
	
	protected void SetBuddyIconAchievement(BuddyIconType iconType)
	{
		// SecretTravis becomes "BUDDY_ICON_SECRETTRAVIS".
		SetAchievement("BUDDY_ICON_" + iconType.ToString().ToUpper());
	}
	
	private void SetAchievement(string achievementName)
	{
		if (SteamManager.Initialized)
		{
			SteamUserStats.SetAchievement(achievementName);
			// SetAchievement changes the local stats; StoreStats sends them to Steam.
			SteamUserStats.StoreStats();
		}
	}
	
	#endregion
	
	#region INTERACTION
	
	public abstract void DidPressTextButton(int index);
	
	public abstract void DidPressInfoButton();
	
	#endregion
}
