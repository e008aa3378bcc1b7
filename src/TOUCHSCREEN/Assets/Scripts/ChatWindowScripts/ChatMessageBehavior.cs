/*
 * Builds one chat line. SetUp picks a sound and NGUI colour-tag markup from the message type.
 * Player lines use the player's username and stored text colour, and the other lines use the other
 * user's name.
 */
using UnityEngine;

public class ChatMessageBehavior : MonoBehaviour
{
	public UILabel messageLabel;
	public UISprite backgroundSprite;
	/// <summary>
	/// Set only by SetColors, so SetColors must run before SetUp for a player message to show the
	/// chosen text colour.
	/// </summary>
	private Color playerTextColor;
	
	#region MISC
	
	public void SetColors(Color backgroundColor, Color textColor)
	{
		backgroundSprite.color = backgroundColor;
		playerTextColor = textColor;
	}
	
	// fine, this isn't the cleanest way to do it, but it's easy
	public void SetUp(string messageText, ChatMessageType type)
	{
		if (type == ChatMessageType.PlayerMessage)
		{
			SoundManagerBehavior.Instance.PlayChatSend();
			// Each colour tag applies up to its matching [-]; the name uses the player markup, and
			// the body uses the player's own text colour converted to hex.
			messageLabel.text = ChatValues.PlayerBBCode + ChatValues.GetPlayerUsername() + ":[-] " + "[" + ChatValues.HexFromColor(playerTextColor) + "]" + messageText + "[-]";
		}
		else if (type == ChatMessageType.PlayerSignIn || type == ChatMessageType.PlayerSignOut || type == ChatMessageType.PlayerAway)
		{
			if (type == ChatMessageType.PlayerSignIn)
			{
				SoundManagerBehavior.Instance.PlaySignIn(false);
			}
			else if (type == ChatMessageType.PlayerSignOut || type == ChatMessageType.PlayerAway)
			{
				SoundManagerBehavior.Instance.PlaySignOut(false);
			}
			// Status lines have no colon and are drawn entirely in the name's colour; sign-out and
			// away share the same sound.
			messageLabel.text = ChatValues.PlayerBBCode + ChatValues.GetPlayerUsername() + " " + messageText + "[-]";
		}
		else if (type == ChatMessageType.OtherMessage)
		{
			SoundManagerBehavior.Instance.PlayChatReceived();
			messageLabel.text = ChatValues.OtherBBCode + ChatValues.OtherUsername + ":[-] " + ChatValues.TextBBCode + messageText + "[-]";
		}
		else if (type == ChatMessageType.OtherSignIn || type == ChatMessageType.OtherSignOut || type == ChatMessageType.OtherAway)
		{
			if (type == ChatMessageType.OtherSignIn)
			{
				SoundManagerBehavior.Instance.PlaySignIn(false);
			}
			else if (type == ChatMessageType.OtherSignOut || type == ChatMessageType.OtherAway)
			{
				SoundManagerBehavior.Instance.PlaySignOut(false);
			}
			messageLabel.text = ChatValues.OtherBBCode + ChatValues.OtherUsername + " " + messageText + "[-]";
		}
	}
	
	#endregion
}
