/*
 * Send and info buttons of the chat window. The send button starts disabled and is toggled by
 * ShowSendButton and HideSendButton. A send press only raises a flag on the display manager, and
 * an info press is forwarded to the current script.
 */
using UnityEngine;

public class ChatButtonsBehavior : MonoBehaviour
{	
	public static ChatButtonsBehavior Instance
	{
		get
		{
			return GameObject.FindObjectOfType(typeof(ChatButtonsBehavior)) as ChatButtonsBehavior;
		}
	}
	
	public UIButton sendButton;
	public UIButton infoButton;
	
	#region MISC
	
	public void Start()
	{
		HideSendButton();
	}
	
	public void ShowSendButton()
	{
		sendButton.isEnabled = true;
	}
	
	public void HideSendButton()
	{
		sendButton.isEnabled = false;
	}
	
	#endregion
	
	#region INTERACTION
	
	public void DidPressChatButton()
	{
		// Only sets a flag for the display manager to act on; no message is built here.
		DisplayManagerBehavior.Instance.DidPressSend = true;
	}
	
	public void DidPressInfoBButton()
	{
		// extra check in case the info panel is already showing
		if (BuddyInfoBehavior.Instance.infoPanel.alpha == 1f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		BaseScriptBehavior.Instance.DidPressInfoButton();
	}
	
	#endregion
}
