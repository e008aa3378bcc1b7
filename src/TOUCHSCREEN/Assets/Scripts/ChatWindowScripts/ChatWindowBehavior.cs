/*
 * Adds chat lines to a table by instantiating the message prefab as a child of it and setting the
 * message up. The table is then repositioned so the new line is laid out.
 */
using UnityEngine;

public class ChatWindowBehavior : MonoBehaviour
{
	public UITable chatTable;
	public GameObject messagePrefab;
	
	#region MISC
	
	public void SendChatMessage(string messageText, ChatMessageType type)
	{
		GameObject messageInstance = NGUITools.AddChild(chatTable.gameObject, messagePrefab) as GameObject;
		ChatMessageBehavior messageBehavior = messageInstance.GetComponent<ChatMessageBehavior>();
		messageBehavior.SetUp(messageText, type);
		// Without this Reposition call, the new child would keep its default position instead of
		// joining the table layout.
		chatTable.Reposition();
	}
	
	public void SendPlayerMessage(string messageText, ChatMessageType type, Color backgroundColor, Color textColor)
	{
		GameObject messageInstance = NGUITools.AddChild(chatTable.gameObject, messagePrefab) as GameObject;
		ChatMessageBehavior messageBehavior = messageInstance.GetComponent<ChatMessageBehavior>();
		// The colours go in before SetUp, because SetUp reads the stored text colour when it
		// builds player markup.
		messageBehavior.SetColors(backgroundColor, textColor);
		messageBehavior.SetUp(messageText, type);
		chatTable.Reposition();
	}
	
	#endregion
}
