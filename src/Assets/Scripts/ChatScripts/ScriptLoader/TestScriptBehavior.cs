/*
 * A test chat script that plays a scripted exchange from the other side after a two-second delay.
 * It then waits for the player to pick one of three replies and types a reply chosen by that pick.
 * Finally it deletes a half-sent line and signs the other side out. PlayScript starts the
 * coroutine, and the text buttons report the pick through DidPressTextButton, which the waiting
 * loop polls every frame.
 */
using UnityEngine;
using System.Collections;

public class TestScriptBehavior : BaseScriptBehavior
{
	#region MISC
	
	public override void SetUpBuddyList()
	{
		// nah, we'll log in
	}
	
	public override void PlayScript()
	{
		StartCoroutine(TestScript());
	}
	
	private IEnumerator TestScript()
	{
		yield return new WaitForSeconds(2.0f);
		yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignInText, ChatMessageType.OtherSignIn, 0.0f));
		yield return StartCoroutine(dmb.SendChatMessage("hey", ChatMessageType.OtherMessage, 2.0f));
		yield return StartCoroutine(dmb.WriteText("hey, naber?~", false));
		yield return StartCoroutine(dmb.SendChatMessage("iyi, sen?", ChatMessageType.OtherMessage, 2.0f));
		dmb.DisplayButtons("eh..", "sadece takılıyorum..", "pek değil..");
		// Reset before waiting so an earlier pick cannot end the loop; DidPressTextButton writes
		// 1, 2 or 3, and any value other than 1 or 2 falls through to the last reply.
		answer = 0;
		while (answer == 0)
		{
			yield return null;
		}
		string responseText = string.Empty;
		if (answer == 1)
			responseText = "gerçekten hiçbir şey, merak ediyordum";
		else if (answer == 2)
			responseText = "ürperticiymiş, merak ediyordum";
		else
			responseText = "fazla değil, merak ediyordum";
		yield return StartCoroutine(dmb.WriteText(responseText, false));
		yield return StartCoroutine(dmb.SendChatMessage("aslında, ben", ChatMessageType.OtherMessage, 0.0f));
		yield return new WaitForSeconds(1.0f);
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.WriteText("oh, tamam. sonra görüşürüz!~", false));
		yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignOutText, ChatMessageType.OtherSignOut, 1.0f));
	}
	
	#endregion
	
	#region INTERACTION
	
	public override void DidPressTextButton(int index)
	{
		answer = index;
	}
	
	public override void DidPressInfoButton()
	{
	}
	
	#endregion
}
