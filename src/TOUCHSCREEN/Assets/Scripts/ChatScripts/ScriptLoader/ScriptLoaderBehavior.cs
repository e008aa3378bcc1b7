/*
 * Starts a chapter. It first configures the settings window for the chapter and attaches the
 * matching chapter script component by its type name. It then opens the first window, sign-in for
 * index 0 and settings for the others, and sets the task bar to the same state. The task bar clock
 * is started with values that differ per chapter. Last, it asks the current script to set up the
 * buddy list.
 */
using UnityEngine;

public class ScriptLoaderBehavior : MonoBehaviour
{
	/// <summary>
	/// Looks the object up with FindObjectOfType on every access.
	/// </summary>
	public static ScriptLoaderBehavior Instance
	{
		get
		{
			return GameObject.FindObjectOfType(typeof(ScriptLoaderBehavior)) as ScriptLoaderBehavior;
		}
	}
	
	public void LoadChapter(int chapterIndex)
	{
		SettingsBehavior.Instance.SetUp(chapterIndex);
		
		// Indexes outside 0 to 4 add no script component and open no window, but the settings
		// set-up and the buddy list call still run.
		if (chapterIndex == 0)
		{
			gameObject.AddComponent("Chapter1ScriptBehavior");
			SignInBehavior.Instance.Show();
			TaskBarBehavior.Instance.SetState(TaskBarState.SignIn);
			TaskBarBehavior.Instance.SetTimeAndStart(8, 27);
		}
		else if (chapterIndex == 1)
		{
			gameObject.AddComponent("Chapter2ScriptBehavior");
			SettingsBehavior.Instance.Show();
			TaskBarBehavior.Instance.SetState(TaskBarState.Settings);
			TaskBarBehavior.Instance.SetTimeAndStart(6, 8);
		}
		else if (chapterIndex == 2)
		{
			gameObject.AddComponent("Chapter3ScriptBehavior");
			SettingsBehavior.Instance.Show();
			TaskBarBehavior.Instance.SetState(TaskBarState.Settings);
			TaskBarBehavior.Instance.SetTimeAndStart(10, 11);
		}
		else if (chapterIndex == 3)
		{
			gameObject.AddComponent("Chapter4ScriptBehavior");
			SettingsBehavior.Instance.Show();
			TaskBarBehavior.Instance.SetState(TaskBarState.Settings);
			TaskBarBehavior.Instance.SetTimeAndStart(8, 19);
		}
		else if (chapterIndex == 4)
		{
			gameObject.AddComponent("Chapter5ScriptBehavior");
			SettingsBehavior.Instance.Show();
			TaskBarBehavior.Instance.SetState(TaskBarState.Settings);
			TaskBarBehavior.Instance.SetTimeAndStart(6, 2);
		}
		
		//this is so the player can see their active account
		BaseScriptBehavior.Instance.SetUpBuddyList();
	}
}
