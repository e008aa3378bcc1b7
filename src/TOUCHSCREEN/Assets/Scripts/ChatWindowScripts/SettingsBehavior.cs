/*
 * The settings window where the player chooses a buddy icon. SetUp fills a reusable icon grid with
 * the current chapter's icons and limits the chapter tabs. After sign-in, SetUpSecretIcons or
 * SetUpSecretLabel switches to the secret pages or the unlock hint. Icon objects are created once
 * and relabelled on each tab or page change, and whichever shown icon matches the stored one
 * becomes the selection. OK or Apply hides the window and starts the current script.
 */
using UnityEngine;
using System.Collections.Generic;

public class SettingsBehavior : MonoBehaviour
{
	public static SettingsBehavior Instance
	{
		get
		{
			return GameObject.FindObjectOfType(typeof(SettingsBehavior)) as SettingsBehavior;
		}
	}
	
	public UIPanel windowPanel;
	public UIGrid iconGrid;
	public List<UIButton> pageTabs;
	public UILabel leftLabel;
	public UILabel rightLabel;
	public UILabel unlockLabel;
	public UIButton secretTab;
	public UIButton backButton;
	public UIButton leftButton;
	public UIButton rightButton;
	public UIWidget arrowsWidget;
	public GameObject iconPrefab;
	/// <summary>
	/// Grows on demand in ShowIconsForChapter; the secret pages reuse its entries by index and
	/// never add to it.
	/// </summary>
	private List<SettingsBuddyIconBehavior> buddyIcons;
	private SettingsBuddyIconBehavior selectedIcon;
	/// <summary>
	/// Remembered so that reopening the secret tab shows the last page viewed; it stays 0 until a
	/// page is shown.
	/// </summary>
	private int currentSecretPage;
	
	public void SetUp(int chapterIndex)
	{
		// The current chapter's tab is disabled to mark it as shown, later chapters' tabs are
		// hidden, and earlier tabs keep their state.
		for (int i=0; i<pageTabs.Count; i++)
		{
			if (i == chapterIndex)
				pageTabs[i].isEnabled = false;
			else if (i > chapterIndex)
				pageTabs[i].gameObject.SetActive(false);
		}
		// Must exist before ShowIconsForChapter, which adds to it.
		buddyIcons = new List<SettingsBuddyIconBehavior>();
		ShowIconsForChapter(chapterIndex);
		
		// Only the first chapter reaches this window from sign-in, so every later chapter loses
		// the back button.
		if (chapterIndex != 0)
			backButton.gameObject.SetActive(false);
	}
	
	public void SetUpSecretIcons(SecretIconInfo secretInfo)
	{
		// All chapter tabs become selectable, and the secret tab is marked as current. The
		// unlocked icon becomes the player's icon, and the page holding it is shown.
		BuddyIconType secretIcon = secretInfo.SecretIcon;
		for (int i=0; i<pageTabs.Count; i++)
		{
			pageTabs[i].isEnabled = true;
		}
		secretTab.isEnabled = false;
		ChatValues.SetPlayerBuddyIcon(secretIcon);
		int pageIndex = GetPageIndexForSecretIcon(secretIcon);
		ShowSecretIconsForPage(pageIndex);
		
		// ShowSecretIconsForPage has already set the generic hint, so a freshly unlocked icon
		// replaces it here with its own label.
		if (secretInfo.UnlockType == SecretUnlockType.Unlocked)
			unlockLabel.text = ChatSecrets.GetLabelForSecretIcon(secretInfo.SecretIcon);
		else
			SetUpSecretLabel();
	}
	
	public void SetUpSecretLabel()
	{
		bool areAllUnlocked = ChatSecrets.AreAllSecretsUnlocked();
		if (areAllUnlocked)
			unlockLabel.text = "tüm ikonlar\r\nartık kilitsiz";
		else
			unlockLabel.text = "ikon kilitlerini açmak için Ekran Adını girin (password123 gir ama kimseye söyleme :)";
	}
	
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
	
	#region GRID STUFF
	
	/// <summary>
	/// Walks the secret pages from 0 until GetSecretPageForIndex returns null, and returns the
	/// first page holding the icon, or 0 if no page does. Example: for an icon on page 2, pages 0
	/// and 1 miss, page 2 sets found, and 2 is returned.
	/// </summary>
	private int GetPageIndexForSecretIcon(BuddyIconType secretIcon)
	{
		int index = 0;
		bool found = false;
		while (!found)
		{
			BuddyIconType[] currentPage = ChatSecrets.GetSecretPageForIndex(index);
			if (currentPage == null)
			{
				index = 0;
				break;
			}
				
			for (int i=0; i<currentPage.Length; i++)
			{
				if (currentPage[i] == secretIcon)
				{
					found = true;
					break;
				}
			}
			
			if (!found)
				index++;
		}
		return index;
	}
	
	private void ShowIconsForChapter(int chapterIndex)
	{
		BuddyIconType[] playerIcons = null;
		
		if (chapterIndex == 0)
			playerIcons = ChatIcons.Chapter1PlayerBuddyIcons;
		else if (chapterIndex == 1)
			playerIcons = ChatIcons.Chapter2PlayerBuddyIcons;
		else if (chapterIndex == 2)
			playerIcons = ChatIcons.Chapter3PlayerBuddyIcons;
		else if (chapterIndex == 3)
			playerIcons = ChatIcons.Chapter4PlayerBuddyIcons;
		else if (chapterIndex == 4)
			playerIcons = ChatIcons.Chapter5PlayerBuddyIcons;
		else
			return;
		
		// Existing icon objects are reused by position, and new ones are created only when the
		// chapter has more icons than the grid holds. Entries past this chapter's count keep their
		// previous setup.
		BuddyIconType playerIcon = ChatValues.GetPlayerBuddyIcon();
		for (int i=0; i<playerIcons.Length; i++)
		{
			BuddyIconType icon = playerIcons[i];
			if (i < buddyIcons.Count)
			{
				buddyIcons[i].SetUp(icon);
			}
			else
			{
				GameObject iconInstance = NGUITools.AddChild(iconGrid.gameObject, iconPrefab);
				SettingsBuddyIconBehavior iconBehavior = iconInstance.GetComponent<SettingsBuddyIconBehavior>();
				iconBehavior.SetUp(icon);
				buddyIcons.Add(iconBehavior);
			}
			
			// Selecting the icon that matches the stored one keeps the highlight in step with
			// ChatValues.
			if (playerIcon.Equals(icon))
				SetSelectedIcon(buddyIcons[i]);
		}
		
		iconGrid.Reposition();
		// Chapter pages have no paging, so the arrows are hidden, and the arrow handlers return
		// early while this alpha is 0.
		arrowsWidget.alpha = 0f;
	}
	
	private void ShowSecretIconsForPage(int pageIndex)
	{
		currentSecretPage = pageIndex;
		
		BuddyIconType[] secretIcons = ChatSecrets.GetSecretPageForIndex(pageIndex);
		
		// Page 0 disables left and the last page disables right. With a single page the first
		// branch applies, and the right handler's own bound check keeps the page from changing.
		if (pageIndex == 0)
		{
			leftButton.isEnabled = false;
			leftLabel.color = ChatValues.ColorFromHex(ChatValues.DisabledTextColor);
			rightButton.isEnabled = true;
			rightLabel.color = Color.black;
		}
		else if (pageIndex == ChatSecrets.Pages - 1)
		{
			leftButton.isEnabled = true;
			leftLabel.color = Color.black;
			rightButton.isEnabled = false;
			rightLabel.color = ChatValues.ColorFromHex(ChatValues.DisabledTextColor);
		}
		else
		{
			leftButton.isEnabled = true;
			leftLabel.color = Color.black;
			rightButton.isEnabled = true;
			rightLabel.color = Color.black;
		}
		
		BuddyIconType playerIcon = ChatValues.GetPlayerBuddyIcon();
		// Locked icons show as None but keep their slot; this needs buddyIcons to already hold an
		// entry for every icon on the page.
		for (int i=0; i<secretIcons.Length; i++)
		{
			BuddyIconType icon = secretIcons[i];
			bool unlocked = ChatSecrets.IsSecretBuddyIconUnlocked(icon);
			buddyIcons[i].SetUp(unlocked ? icon : BuddyIconType.None);
			if (playerIcon.Equals(icon))
				SetSelectedIcon(buddyIcons[i]);
		}
		
		arrowsWidget.alpha = 1f;
		
		SetUpSecretLabel();
	}
	
	public void SetSelectedIcon(SettingsBuddyIconBehavior behavior)
	{
		// Clears the old highlight before moving it, so only one icon is shown as selected; the
		// new icon's type is then stored as the player's icon.
		if (selectedIcon != null)
			selectedIcon.SetSelected(false);
		selectedIcon = behavior;
		selectedIcon.SetSelected(true);
		ChatValues.SetPlayerBuddyIcon(selectedIcon.IconType);
	}
	
	public void DidPressLeftButton()
	{
		// extra check in case the button gets disabled before this gets called
		if (windowPanel.alpha == 0f || arrowsWidget.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		// The bound check means a press on page 0 only plays the click.
		if (currentSecretPage > 0)
			ShowSecretIconsForPage(currentSecretPage - 1);
	}
	
	public void DidPressRightButton()
	{
		// extra check in case the button gets disabled before this gets called
		if (windowPanel.alpha == 0f || arrowsWidget.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		if (currentSecretPage < ChatSecrets.Pages - 1)
			ShowSecretIconsForPage(currentSecretPage + 1);
	}
	
	#endregion
	
	#region TAB STUFF
	
	public void DidPressMinimize()
	{
		if (windowPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		Hide();
		TaskBarBehavior.Instance.SetTabEnabled(0, true);
	}
	
	public void DidPressTab(GameObject tab)
	{
		SoundManagerBehavior.Instance.PlayMouseClick();
		// IndexOf gives -1 for a button not in pageTabs; then no tab is disabled, and
		// ShowIconsForChapter returns without changing the grid.
		int index = pageTabs.IndexOf(tab.GetComponent<UIButton>());
		for (int i=0; i<pageTabs.Count; i++)
		{
			if (i == index)
				pageTabs[i].isEnabled = false;
			else if (pageTabs[i].gameObject.activeSelf)
				pageTabs[i].isEnabled = true;
		}
		secretTab.isEnabled = true;
		ShowIconsForChapter(index);
	}
	
	public void DidPressSecretTab()
	{
		SoundManagerBehavior.Instance.PlayMouseClick();
		for (int i=0; i<pageTabs.Count; i++)
		{
			pageTabs[i].isEnabled = true;
		}
		secretTab.isEnabled = false;
		// Reopens the last secret page shown, or page 0 if none has been shown yet.
		ShowSecretIconsForPage(currentSecretPage);
	}
	
	private void ContinueToChatWindow()
	{
		Hide();
		// Hands control to the current script's PlayScript once the window is hidden.
		BaseScriptBehavior.Instance.PlayScript();
	}
	
	public void DidPressBack()
	{
		if (windowPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		Hide();
		// Goes back to sign-in; a new sign-in reopens this window through SignInBehavior.
		SignInBehavior.Instance.Show();
		TaskBarBehavior.Instance.SetState(TaskBarState.SignIn);
	}
	
	public void DidPressApply()
	{
		if (windowPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		ContinueToChatWindow();
	}
	
	public void DidPressOK()
	{
		if (windowPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		ContinueToChatWindow();
	}
	
	#endregion
}
