/*
 * Builds and updates the buddy list window. Each added buddy becomes a copy of the row prefab
 * under the table, named after the buddy, and its label is rebuilt from that name and the row's
 * status. A row added with a profile opens the BuddyInfoBehavior popup with its stored text,
 * colour, status and away message when pressed while the window is visible. The window is shown
 * and hidden through its panel's alpha.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuddyListBehavior : MonoBehaviour
{
	public static BuddyListBehavior Instance
	{
		get
		{
			return GameObject.FindObjectOfType(typeof(BuddyListBehavior)) as BuddyListBehavior;
		}
	}
	
	private class BuddyRow
	{
		public GameObject rowObject;
		public UILabel rowLabel;
		public BuddyInfoData info;
		public BuddyStatus status;
		/// <summary>
		/// Set only by AddBuddyRow, so rows from AddOfflineOnlyBuddyRow open no popup when pressed.
		/// </summary>
		public bool hasProfile;
	}
	
	public UIPanel windowPanel;
	public UITable buddyTable;
	public GameObject buddyRowPrefab;
	private List<BuddyRow> buddyRows = new List<BuddyRow>();
	
	#region POPUP STUFF
	
	public void Show()
	{
		windowPanel.alpha = 1f;
	}
	
	public void Hide()
	{
		windowPanel.alpha = 0f;
	}
	
	#endregion
	
	#region ROW STUFF
	
	public void AddBuddyRow(string buddyName, string info, Color color, BuddyStatus status, string awayText = null)
	{
		BuddyRow row = AddRow(buddyName, status);
		row.info.text = info;
		row.info.color = color;
		row.info.awayText = awayText;
		row.hasProfile = true;
		UpdateRowLabel(row);
	}
	
	public void AddOfflineOnlyBuddyRow(string buddyName)
	{
		UpdateRowLabel(AddRow(buddyName, BuddyStatus.Offline));
	}
	
	private BuddyRow AddRow(string buddyName, BuddyStatus status)
	{
		BuddyRow row = new BuddyRow();
		row.rowObject = NGUITools.AddChild(buddyTable.gameObject, buddyRowPrefab);
		row.rowObject.name = buddyName;
		row.rowLabel = row.rowObject.GetComponentInChildren<UILabel>();
		row.status = status;
		buddyRows.Add(row);
		buddyTable.Reposition();
		return row;
	}
	
	/// <summary>
	/// The name must already belong to a row, since the row object's name is the lookup key; if two
	/// rows share a name, only the first one added changes.
	/// </summary>
	public void ChangeBuddyStatus(string buddyName, BuddyStatus status, string awayText = null, bool playSound = false)
	{
		BuddyRow row = buddyRows.Find(r => r.rowObject.name == buddyName);
		row.status = status;
		// Overwritten on every call, so a change that passes no awayText also clears the old away
		// message, in the label and in the popup.
		row.info.awayText = awayText;
		UpdateRowLabel(row);
		
		if (playSound)
		{
			if (status == BuddyStatus.Online)
				SoundManagerBehavior.Instance.PlaySignIn(true);
			else
				SoundManagerBehavior.Instance.PlaySignOut(true);
		}
	}
	
	private void UpdateRowLabel(BuddyRow row)
	{
		string statusText = string.Empty;
		// For example, a row named Ada that is away with the message lunch is labelled "Ada
		// (uzakta: lunch)", while an online row shows the bare name.
		if (row.status == BuddyStatus.Away)
			statusText = string.IsNullOrEmpty(row.info.awayText) ? " (uzakta)" : " (uzakta: " + row.info.awayText + ")";
		else if (row.status == BuddyStatus.Offline)
			statusText = " (çevrimdışı)";
		row.rowLabel.text = row.rowObject.name + statusText;
	}
	
	#endregion
	
	#region INTERACTION
	
	public void DidPressBuddyRow(GameObject rowObject)
	{
		BuddyRow row = buddyRows.Find(r => r.rowObject == rowObject);
		// Presses are ignored while the list window is hidden or when the row has no profile.
		if (windowPanel.alpha == 0f || !row.hasProfile)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		BuddyInfoBehavior.Instance.SetUp(row.rowObject.name, row.info.text, row.info.color, row.status, row.info.awayText);
		BuddyInfoBehavior.Instance.Show();
	}
	
	#endregion
}
