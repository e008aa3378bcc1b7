/*
 * Keeps the taskbar's two tabs in step with the chat window's stage. SetState stores the stage,
 * labels tab 0 for it and shows tab 1, labelled with the other user's name, only in the
 * BuddyListChat stage. Pressing a tab reopens the matching window and disables that tab, so it
 * stays unpressable until SetTabEnabled turns it on again.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskBarBehavior : MonoBehaviour
{
	public List<TaskBarTabBehavior> tabs;
	public SystemClockScript systemClock;

	private TaskBarState state;

	public void SetState(TaskBarState taskBarState)
	{
		state = taskBarState;
		tabs[0].SetLabel(GetLabelForState(taskBarState));
		tabs[0].SetEnabled(taskBarState == TaskBarState.BuddyListChat);
		tabs[1].gameObject.SetActive(taskBarState == TaskBarState.BuddyListChat);
		tabs[1].SetLabel(ChatValues.OtherUsername + " - Anlık Mesaj");
		tabs[1].SetEnabled(false);
	}

	private string GetLabelForState(TaskBarState taskBarState)
	{
		if (taskBarState == TaskBarState.SignIn)
		{
			return "Oturum Aç";
		}
		else if (taskBarState == TaskBarState.Settings)
		{
			return "Ayarlar";
		}
		return "Arkadaş Listesi";
	}

	public void SetTabEnabled(int tab, bool enabled)
	{
		tabs[tab].SetEnabled(enabled);
	}

	public void DidPressTaskBar(int barNumber)
	{
		SoundManagerBehavior.Instance.PlayMouseClick();

		// Tab 1 always brings back the display window; tab 0 opens whichever window the stored
		// state names, and the buddy list for any state other than SignIn and Settings.
		if (barNumber == 1)
		{
			DisplayManagerBehavior.Instance.Show();
		}
		else if (state == TaskBarState.SignIn)
		{
			SignInBehavior.Instance.Show();
		}
		else if (state == TaskBarState.Settings)
		{
			SettingsBehavior.Instance.Show();
		}
		else
		{
			BuddyListBehavior.Instance.Show();
		}

		SetTabEnabled(barNumber, false);
	}

	public void SetTimeAndStart(int hour, int minute)
	{
		systemClock.SetTime(hour, minute);
		systemClock.StartTime();
	}

	public static TaskBarBehavior Instance
	{
		get
		{
			return FindObjectOfType<TaskBarBehavior>();
		}
	}
}
