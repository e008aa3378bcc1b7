/*
 * A trailer sequence that starts itself from Start rather than through PlayScript. It sets both
 * buddy icons, waits until Space is held and pauses five seconds. The other side then signs in,
 * types and clears a series of lines, and leaves the last line typed while an away message is
 * sent.
 */
using UnityEngine;
using System.Collections;

public class TrailerScriptBehavior : BaseScriptBehavior
{
	#region MISC
	
	public void Start()
	{
		DisplayManagerBehavior.Instance.SetBuddyIcons(BuddyIconType.Blink182, BuddyIconType.Koala);
		StartCoroutine(TestScript());
	}
	
	public override void SetUpBuddyList()
	{
		// nah, we'll log in
	}
	
	public override void PlayScript()
	{
	}
	
	private IEnumerator TestScript()
	{
		// Polled every frame; GetKey is true while the key is held, so Space already held at start
		// begins the sequence at once.
		while (!Input.GetKey(KeyCode.Space))
		{
			yield return null;
		}
		yield return new WaitForSeconds(5.0f);
		
		yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignInText, ChatMessageType.OtherSignIn, 0.0f));
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Merhaba, naber? Nasıl hissediyorsun?"));
		// Each typed line is cleared before the next, so the field holds one line at a time.
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Dün gece ki parti oldukça çılgındı ha"));
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Hey, bir saniyen var mı? Bir şeyler hakkında konuşmamız gerektiğini hissediyorum."));
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Dün gece için üzgünüm. Ne söylediysem istememiştim."));
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Özür dilerim"));
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Emily, aramızda bir şeylerin değişmesini istemiyorum."));
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Emily, seni özlüyorum."));
		yield return StartCoroutine(dmb.DeleteAllText());
		yield return StartCoroutine(dmb.ScriptedWriteText(@"Emily, ben"));
		yield return StartCoroutine(dmb.SendChatMessage(ChatValues.AwayText, ChatMessageType.OtherAway, 0.2f));
	}
	
	#endregion
	
	#region INTERACTION
	
	public override void DidPressTextButton(int index)
	{
		// Stores the pick in the inherited answer field; this sequence never reads it.
		answer = index;
	}
	
	public override void DidPressInfoButton()
	{
	}
	
	#endregion
}
