/*
 * Drives the buddy profile popup. SetUp writes the name and the info text in the given colour, and
 * sets a fixed status text per state, with the away message added after a colon when one is given.
 * Show and Hide only set the panel's alpha to 1 or 0.
 */
using UnityEngine;

public class BuddyInfoBehavior : MonoBehaviour
{
	public static BuddyInfoBehavior Instance
	{
		get
		{
			return GameObject.FindObjectOfType(typeof(BuddyInfoBehavior)) as BuddyInfoBehavior;
		}
	}
	
	public UIPanel infoPanel;
	public UILabel nameLabel;
	public UILabel infoLabel;
	public UILabel statusLabel;
	
	#region MISC
	
	public void SetUp(string buddyName, string info, Color color, BuddyStatus status, string awayText = null)
	{
		nameLabel.text = buddyName;
		infoLabel.text = info;
		infoLabel.color = color;
		
		if (status == BuddyStatus.Online)
			statusLabel.text = "çevrimiçi";
		else if (status == BuddyStatus.Away)
			statusLabel.text = string.IsNullOrEmpty(awayText) ? "uzakta" : "uzakta: " + awayText;
		else
			statusLabel.text = "çevrimdışı";
	}
	
	#endregion
	
	#region POPUP STUFF
	
	public void Show()
	{
		infoPanel.alpha = 1f;
	}
	
	public void Hide()
	{
		infoPanel.alpha = 0f;
	}
	
	#endregion
	
	#region INTERACTION
	
	public void DidPressClose()
	{
		// Alpha 0 means the popup is hidden, so a close press then plays no click and changes
		// nothing.
		if (infoPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		Hide();
	}
	
	#endregion
}
