/*
 * Runs one chapter as a scripted chat with a single other user. SetUpBuddyList fills the buddy
 * list. PlayScript shows that list and starts the ScriptRunner coroutine, which plays the whole
 * conversation, records progress and then returns to the menu. Flags saved by earlier chapters in
 * ChatValues choose the buddy details, the branch taken and many of the lines. The player's
 * choices arrive through DidPressTextButton, which stores the pressed index in answer, and
 * ScriptRunner reads that value after each WaitOnAnswer step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A per-chapter script: it overrides the setup, play, button and info hooks, and uses dmb and
/// answer, which are not declared in this class.
/// </summary>
public class Chapter5ScriptBehavior : BaseScriptBehavior {

	/// <summary>
	/// The status last given to the other user's row. DidPressInfoButton reads it so the info panel
	/// matches the list. Until ScriptRunner first assigns it, it holds the enum's default value.
	/// </summary>
	private BuddyStatus currentStatus;

	/// <summary>
	/// Builds the rows for this chapter. Only the other user starts Offline; the five named buddies
	/// start Away with an away message. Chapter1WentToParty swaps the info text of two rows: when
	/// it is true, Brad gets the with-Emily text and Travis the no-Emily text, and when it is false
	/// both are reversed.
	/// </summary>
	public override void SetUpBuddyList() {
		bool wentToParty = ChatValues.Chapter1WentToParty;
		
		BuddyListBehavior blb = BuddyListBehavior.Instance;
		// The other user is added Offline with a null away message. ScriptRunner switches this row
		// to Online only after the sign-in message has been shown.
		blb.AddBuddyRow(ChatValues.OtherUsername, ChatValues.Script5BuddyInfo, ChatValues.ColorFromRGB(11, 39, 48), BuddyStatus.Offline, null);
		blb.AddBuddyRow(ChatValues.BradUsername, wentToParty ? ChatValues.Script5BradWithEmilyInfo : ChatValues.Script5BradNoEmilyInfo, ChatValues.ColorFromRGB(37, 4, 4), BuddyStatus.Away, ChatValues.Script5BradAway);
		blb.AddBuddyRow(ChatValues.TravisUsername, wentToParty ? ChatValues.Script5TravisNoEmilyInfo : ChatValues.Script5TravisWithEmilyInfo, ChatValues.ColorFromRGB(5, 16, 46), BuddyStatus.Away, ChatValues.Script5TravisAway);
		blb.AddBuddyRow(ChatValues.MikeUsername, ChatValues.Script5MikeInfo, Color.white, BuddyStatus.Away, ChatValues.Script5MikeAway);
		blb.AddBuddyRow(ChatValues.EmmaUsername, ChatValues.Script5EmmaInfo, ChatValues.ColorFromRGB(188, 148, 217), BuddyStatus.Away, ChatValues.Script5EmmaAway);
		blb.AddBuddyRow(ChatValues.JulieUsername, ChatValues.Script5JulieInfo, ChatValues.ColorFromRGB(253, 187, 239), BuddyStatus.Away, ChatValues.Script5JulieAway);
		
		// These rows get only a name, with no info text, colour or away message, and nothing in
		// this script ever changes their status.
		blb.AddOfflineOnlyBuddyRow("SirShovel7");
		blb.AddOfflineOnlyBuddyRow("RungleJumble");
		blb.AddOfflineOnlyBuddyRow("HexxSells");
		blb.AddOfflineOnlyBuddyRow("FR4C7x05C");
		blb.AddOfflineOnlyBuddyRow("KeepTalkin");
	}
	
	/// <summary>
	/// Puts the task bar and buddy list in front and sets the two chat icons before the
	/// conversation coroutine starts, so the chat opens with those icons already in place.
	/// </summary>
	public override void PlayScript() {
		TaskBarBehavior.Instance.SetState(TaskBarState.BuddyList);
		BuddyListBehavior.Instance.Show();
		DisplayManagerBehavior.Instance.SetBuddyIcons(ChatValues.GetPlayerBuddyIcon(), BuddyIconType.EmilySnowPatrol2);
		// The whole conversation runs as a coroutine on this behaviour, so it advances across
		// frames and waits for player input without blocking.
		StartCoroutine(ScriptRunner());
	}
	
	/// <summary>
	/// Drives the chapter in a fixed order. After the sign-in and the player's greeting,
	/// Chapter4PlayerTalkedToEmily chooses between a short refusal that ends with the other user
	/// going away and a long conversation that ends with the player going away. Both paths then
	/// fall through to the shared progress and menu steps at the end.
	/// </summary>
	IEnumerator ScriptRunner() {
		string writeText = string.Empty;
		
		// Leaves the buddy list on screen for two seconds before it is swapped for the chat
		// window.
		yield return new WaitForSeconds(2f);
		TaskBarBehavior.Instance.SetState(TaskBarState.BuddyListChat);
		BuddyListBehavior.Instance.Hide();
		DisplayManagerBehavior.Instance.Show();
		
		// The sign-in line is awaited before the status changes, so the row turns Online only
		// after the message has appeared.
		yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignInText, ChatMessageType.OtherSignIn, 0f));

		currentStatus = BuddyStatus.Online;
		BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Online, null, false);

		// Each choice round works the same way: three option labels go to WaitOnAnswer, and the
		// branches after it read answer as 1, 2 or 3 in the order the labels were passed. Any
		// other value matches no branch and leaves writeText unchanged.
		yield return StartCoroutine(WaitOnAnswer("hey", "merhaba", "n'aber"));
		if (answer == 1) {
			writeText = "hey.~";
		} else if (answer == 2) {
			writeText = "merhaba.~";
		} else if (answer == 3) {
			writeText = "n'aber~";
		}
		// Every player line handed to WriteText ends with "~", and the other user's lines do not.
		// Only this first WriteText call passes true; every later one passes false.
		yield return StartCoroutine(dmb.WriteText(writeText, true));
		
		string secondText = string.Empty;
		
		// When the player did not talk to Emily in chapter four, the other user gives an excuse
		// and goes away, and no further player choices are offered.
		if (!ChatValues.Chapter4PlayerTalkedToEmily) {
			// An excuse value of 0 gives one blunt line. Values 1 to 3 give a general apology plus
			// a matching reason in secondText. Any other value gives the apology alone, because
			// secondText stays empty and the second message is skipped.
			int excuse = ChatValues.Chapter4TypeOfExcuse;
			if (excuse == 0) {
				writeText = "şimdi konuşmak istemiyorum.";
			} else {
				writeText = "üzgünüm şu anda konuşamam.";
				if (excuse == 1) {
					secondText = "yapmam gereken bir ödevim var.";
				} else if (excuse == 2) {
					secondText = "bazı arkadaşlar geliyor.";
				} else if (excuse == 3) {
					secondText = "yapmam gereken bazı şeyler var.";
				}
			}
			
			// The idle and typing steps run one after another before the message is sent. Here
			// their durations are 1.5, 0.5, 0.5 and 1.5, a total of 4.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 0.5f),
				new WaitingAction(WaitingActionType.Idle, 0.5f),
				new WaitingAction(WaitingActionType.Typing, 1.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			// Guards the follow-up message so that excuse 0, or an unmatched excuse value, sends
			// only one line.
			if (!string.IsNullOrEmpty(secondText)) {
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
					new WaitingAction(WaitingActionType.Idle, 2f),
					new WaitingAction(WaitingActionType.Typing, 1.5f),
					new WaitingAction(WaitingActionType.Idle, 0.5f)
				}));
				yield return StartCoroutine(dmb.SendChatMessage(secondText, ChatMessageType.OtherMessage, 0f));
			}
			
			// Unlike the other messages, this away notice passes 1f as its last argument. The
			// status is set to Away after it, so the info panel and the row both show Away from
			// then on.
			yield return StartCoroutine(dmb.SendChatMessage(ChatValues.AwayText, ChatMessageType.OtherAway, 1f));
			currentStatus = BuddyStatus.Away;
			BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Away, null, false);
		} else {
			// This is the long conversation. Every reply from the other user is preceded by an
			// idle pause and a typing period, and the typing time mostly grows with the length of
			// the line.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("hey " + ChatValues.GetPlayerName() + ".", ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("nasılsın?", "naber?", "nasıl gidiyor?"));
			if (answer == 1) {
				writeText = "nasılsın?~";
			} else if (answer == 2) {
				writeText = "naber?~";
			} else if (answer == 3) {
				writeText = "nasıl gidiyor?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			// The reply is picked from the same answer that chose the question, so question 2
			// always gets reply 2.
			if (answer == 1) {
				writeText = "ben iyiyim.";
			} else if (answer == 2) {
				writeText = "fena değil.";
			} else if (answer == 3) {
				writeText = "çok iyiyim.";
			}
			
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("sen nasılsın?", ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("bende iyiyim", "eh işte.", "daha iyi olabilirdim"));
			if (answer == 1) {
				writeText = "bende iyiyim~";
			} else if (answer == 2) {
				writeText = "eh işte~";
			} else if (answer == 3) {
				writeText = "daha iyi olabilirdim~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			// Only the third, gloomier answer draws sympathy; answers 1 and 2 share the same
			// reply.
			if (answer == 3) {
				writeText = "bunu duyduğuma üzüldüm.";
			} else {
				writeText = "oh, bu iyi.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("okul nasıl gidiyor?", "nasıl oldun?", "işler nasıl gidiyor?"));
			if (answer == 1) {
				writeText = "okul nasıl gidiyor?~";
			} else if (answer == 2) {
				writeText = "nasıl oldun?~";
			} else if (answer == 3) {
				writeText = "işler nasıl gidiyor?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("her şey çok iyi.", ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("bu hafta sonu için planın var mı?", "bu gece ne yapıyorsun?", "hayatında ne gibi yenilikler var?"));
			if (answer == 1) {
				writeText = "bu hafta sonu için bir planın var mı?~";
			} else if (answer == 2) {
				writeText = "bu gece ne yapıyorsun?~";
			} else if (answer == 3) {
				writeText = "hayatında ne gibi yenilikler var?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			// The boyfriend's name follows the same chapter-one flag as the buddy rows: true gives
			// Brad and false gives Travis.
			string boyfriendsName = ChatValues.Chapter1WentToParty ? "Brad" : "Travis";
			// Each answer sets a pair of replies. For answers 1 and 2 the name appears in the
			// first line, and for answer 3 it moves into the second line.
			if (answer == 1) {
				writeText = "sanırım ben ve " + boyfriendsName + " konsere falan gideriz.";
				secondText = "ah, biliyorsun sanıyordum. biz tekrar birlikteyiz.";
			} else if (answer == 2) {
				writeText = "bilmiyordum. ben gideyim." + boyfriendsName + "evine.";
				secondText = "ah, biliyorsun sanıyordum. biz tekrar birlikteyiz.";
			} else if (answer == 3) {
				writeText = "üniversiteyi bitirmeye çalışıyorum.";
				secondText = "ah, biliyorsun sanıyordum. ben ve " + boyfriendsName + " tekrar birlikteyiz.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			// The second reply of the pair waits through idle, typing and idle steps that total 4
			// before it appears.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 2f),
				new WaitingAction(WaitingActionType.Typing, 1.5f),
				new WaitingAction(WaitingActionType.Idle, 0.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(secondText, ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("bu harika!", "senin için iyi olmuş", "o korkunç ayrılıktan sonra bile mi?"));
			if (answer == 1) {
				writeText = "oh, bu harika!~";
			} else if (answer == 2) {
				writeText = "oh, senin için iyi olmuş.~";
			} else if (answer == 3) {
				writeText = "o korkunç ayrılıktan sonra bile mi?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			// The longer reply to answer 3 gets 2.5 of typing time instead of 1.
			if (answer != 3) {
				writeText = "teşekkürler.";
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
					new WaitingAction(WaitingActionType.Idle, 1.5f),
					new WaitingAction(WaitingActionType.Typing, 1f)
				}));
			} else {
				writeText = "çok kötüydü çünkü birbirimizi çok önemsiyoruz.";
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
					new WaitingAction(WaitingActionType.Idle, 1.5f),
					new WaitingAction(WaitingActionType.Typing, 2.5f)
				}));
			}
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));

			// This flag is read once and reused by the Emma question, by the sentence appended to
			// the player's reply, and by the first option label and text a few rounds later.
			bool playerLikesEmma = ChatValues.Chapter4PlayerLikesEmma;
			if (playerLikesEmma) {
				writeText = "aşkın Emma nasıl?";
			} else {
				writeText = "arkadaşın Emma nasıl?";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			// These labels, and the matching writeText values, end with a space because a sentence
			// chosen below is appended to them.
			yield return StartCoroutine(WaitOnAnswer("harika denemez ", "umurumda değil ", "eh işte "));
			if (answer == 1) {
				writeText = "harika denemez ";
			} else if (answer == 2) {
				writeText = "umurumda değil ";
			} else if (answer == 3) {
				writeText = "eh işte ";
			}
			
			// The appended sentence depends on chapter-three flags. If Emily visited, decision 2
			// splits on playerLikesEmma, decision 1 has its own line, and any other decision value
			// uses a third line. If she did not visit, the sentence splits on playerLikesEmma
			// alone. For example, a visit with decision 0 and answer 3 gives "eh işte " followed
			// by the third sentence.
			if (ChatValues.Chapter3EmilyVisited) {
				if (ChatValues.Chapter3EmmaDecision == 2) {
					if (playerLikesEmma) {
						writeText += "ziyaret etmenden dolayı garip hissettiğini söyledi.~";
					} else {
						writeText += "mike ile çıkmaya başladı, bu yüzden onu zar zor görüyorum.~";
					}
				} else if (ChatValues.Chapter3EmmaDecision == 1) {
					writeText += "o hafta sonu ziyareti için yalan söylediğimi öğrendi.~";
				} else {
					writeText += "onu hafta sonu ekip seni ziyaret ettiğimi öğrendi.~";
				}
			} else {
				if (playerLikesEmma) {
					writeText += "beni beklemekten bıktığını söyledi.~";
				} else {
					writeText += "mike ile çıkmaya başladı, bu yüzden onu zar zor görüyorum.~";
				}
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("ah, özür dilerim.", ChatMessageType.OtherMessage, 0f));
			
			// writeText is first used as the label of option 1, which depends on playerLikesEmma,
			// and is then overwritten with the chosen line.
			writeText = playerLikesEmma ? "o gemi çoktan kalktı " : "başka arkadaşlarım var";
			yield return StartCoroutine(WaitOnAnswer(writeText, "her neyse", "umurumda değil"));
			if (answer == 1) {
				writeText = playerLikesEmma ? "o gemi çoktan kalktı~" : "başka arkadaşlarım var~";
			} else if (answer == 2) {
				writeText = "her neyse~";
			} else if (answer == 3) {
				writeText = "umurumda değil~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("boşver, üniversite neredeyse bitti.", ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("özleyecek misin?", "neredeyse yetişkin olduk inanabiliyor musun?", "geçti gitti, değil mi?"));
			if (answer == 1) {
				writeText = "özleyecek misin?~";
			} else if (answer == 2) {
				writeText = "neredeyse yetişkin olduğumuza inanabiliyor musun?~";
			} else if (answer == 3) {
				writeText = "geçti gitti, değil mi?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			if (answer == 1) {
				writeText = "evet, sanırım. ben çok heyecanlıyım.";
			} else if (answer == 2) {
				writeText = "kesinlikle dört yıl geçmiş gibi değil.";
			} else if (answer == 3) {
				writeText = "evet, aynen. neredeyse gerçek birer yetişkin olduğumuzu düşünüyorum.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("liseyi özlüyor musun?", "güzel zamanlar geçirdik", "lise biteli çok zaman oldu"));
			if (answer == 1) {
				writeText = "liseyi özlüyor musun?~";
			} else if (answer == 2) {
				writeText = "güzel zamanlar geçirdik.~";
			} else if (answer == 3) {
				writeText = "lise biteli çok zaman oldu.~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			if (answer == 1) {
				writeText = "pek sayılmaz.";
			} else if (answer == 2) {
				writeText = "evet, öyle denebilir.";
			} else if (answer == 3) {
				writeText = "evet öyle.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2.5f),
				new WaitingAction(WaitingActionType.Idle, 0.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("geçmişi düşünmemeyi tercih ederim.", ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("peki, tamam", "özür dilerim", "oh, tabii"));
			if (answer == 1) {
				writeText = "peki, tamam.~";
			} else if (answer == 2) {
				writeText = "özür dilerim~";
			} else if (answer == 3) {
				writeText = "oh, tabii~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("anıları tekrar tekrar yaşamaktan bıktım.", ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("mezuniyet için planın var mı?", "mezuniyete hazır mısın?", "gelecek için büyük projeler var mı?"));
			if (answer == 1) {
				writeText = "mezuniyet için planın var mı?~";
			} else if (answer == 2) {
				writeText = "mezuniyete hazır mısın?~";
			} else if (answer == 3) {
				writeText = "gelecek için büyük projeler var mı?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			if (answer == 1) {
				writeText = "pek yok. ailemin bir şeyler planladığını biliyorum.";
			} else if (answer == 2) {
				writeText = "sanırım, elbise falan sipariş etmem gerekiyor.";
			} else if (answer == 3) {
				writeText = "vardı ama neredeyse bitti.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			// The second option lowercases the boyfriend's name in both its label and the written
			// line. The "" + prefix only starts the string concatenation.
			yield return StartCoroutine(WaitOnAnswer("eve geri mi döneceksin?", "" + boyfriendsName.ToLower() + " ile mezuniyetten sonra devam mı?", "bu yaz ne yapıyorsun?"));
			if (answer == 1) {
				writeText = "eve geri mi döneceksin?~";
			} else if (answer == 2) {
				writeText = "" + boyfriendsName.ToLower() + " ile mezuniyetten sonra devam mı?~";
			} else if (answer == 3) {
				writeText = "bu yaz ne yapıyorsun?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			// Reply 3 uses the name with its original capitalisation, unlike the question above.
			if (answer == 1) {
				writeText = "hemen değil, ağustos'a kadar kira kontratım var.";
			} else if (answer == 2) {
				writeText = "galiba o ve ben en azından yaz boyunca burada kalacağız.";
			} else if (answer == 3) {
				writeText = "burada takılıp " + boyfriendsName + " için bir iş bulmaya çalışacağız.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2.5f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("haftan nasıl gidiyor?", "geçen hafta sonu ne yaptın?", "bir şeyler hakkında konuşabilir miyiz?"));
			if (answer == 1) {
				writeText = "haftan nasıl gidiyor?~";
			} else if (answer == 2) {
				writeText = "geçen hafta sonu ne yaptın?~";
			} else if (answer == 3) {
				writeText = "son zamanlarda yaptığımız eğlenceli bir şeyler hakkında konuşabilir miyiz?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			if (answer == 1) {
				writeText = "çok yoğun.";
			} else if (answer == 2) {
				writeText = "biraz işim var.";
			} else if (answer == 3) {
				writeText = "şimdi olmaz, çalışıyorum.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			yield return StartCoroutine(WaitOnAnswer("şu an ne yapıyorsun?", "bugün neler yaptın?", "ödev mi yapıyorsun?"));
			if (answer == 1) {
				writeText = "şu an ne yapıyorsun?~";
			} else if (answer == 2) {
				writeText = "bugün neler yaptın?~";
			} else if (answer == 3) {
				writeText = "ödev mi yapıyorsun?~";
			}
			yield return StartCoroutine(dmb.WriteText(writeText, false));
			
			if (answer == 1) {
				writeText = "biraz ev ödevim var.";
			} else if (answer == 2) {
				writeText = "okul ve şimdi ev ödevi.";
			} else if (answer == 3) {
				writeText = "yarın için yapılması gereken şeyleri.";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 2f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
			
			// From here on, each round offers a goodbye choice. Once saidGoodbye is set, every
			// later !saidGoodbye block is skipped and the flow goes straight to the closing lines,
			// so the player's choice line is never written for a goodbye pick.
			bool saidGoodbye = false;
			// Only option 3 ends the chat in this round; for it, writeText keeps the previous
			// reply and is not written.
			yield return StartCoroutine(WaitOnAnswer("okul nasıl gidiyor?", "bir şeyleri özlüyor musun?", "güle güle"));
			if (answer == 1) {
				writeText = "okul nasıl gidiyor?~";
			} else if (answer == 2) {
				writeText = "bir şeyleri özlüyor musun?~";
			} else if (answer == 3) {
				saidGoodbye = true;
			}
					
			if (!saidGoodbye) {
				yield return StartCoroutine(dmb.WriteText(writeText, false));

				// Answers 1 and 2 each set a reply; answer 3 cannot reach this point because it
				// sets saidGoodbye.
				if (answer == 1) {
					writeText = "aynı tas aynı hamam.";
				} else if (answer == 2) {
					writeText = "aynı tas, aynı hamam.";
				}
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
					new WaitingAction(WaitingActionType.Idle, 1.5f),
					new WaitingAction(WaitingActionType.Typing, 1.5f)
				}));
				yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
				
				yield return StartCoroutine(WaitOnAnswer("son zamanlarda konsere gittin mi?", "güzel müzik dinlemeyi özlüyor musun?", "güle güle"));
				if (answer == 1) {
					writeText = "son zamanlarda konsere gittin mi?~";
				} else if (answer == 2) {
					writeText = "son zamanlarda güzel müzik dinlemeyi özlüyor musun?~";
				} else if (answer == 3) {
					saidGoodbye = true;
				}
			}
			
			if (!saidGoodbye) {
				yield return StartCoroutine(dmb.WriteText(writeText, false));
				
				if (answer == 1) {
					writeText = "hayır, okulla meşgulüm.";
				} else if (answer == 2) {
					writeText = "hayır, eski şeyleri dinliyorum.";
				}
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
					new WaitingAction(WaitingActionType.Idle, 1.5f),
					new WaitingAction(WaitingActionType.Typing, 1.5f)
				}));
				yield return StartCoroutine(dmb.SendChatMessage(writeText, ChatMessageType.OtherMessage, 0f));
				
				// From this round on, options 2 and 3 are both goodbye. The else branch catches
				// any value other than 1, so an unexpected answer also ends the chat.
				yield return StartCoroutine(WaitOnAnswer("eskisi gibi olacak mıyız?", "güle güle", "güle güle"));
				if (answer == 1) {
					writeText = "sence eskisi gibi olacak mıyız?~";
				} else {
					saidGoodbye = true;
				}
			}
			
			if (!saidGoodbye) {
				yield return StartCoroutine(dmb.WriteText(writeText, false));
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
					new WaitingAction(WaitingActionType.Idle, 1.5f),
					new WaitingAction(WaitingActionType.Typing, 1f)
				}));
				yield return StartCoroutine(dmb.SendChatMessage("sanmam.", ChatMessageType.OtherMessage, 0f));
				
				// Same layout as the previous round: only option 1 continues the conversation.
				yield return StartCoroutine(WaitOnAnswer("moralin nasıl?", "güle güle", "güle güle"));
				if (answer == 1) {
					writeText = "moralin nasıl?~";
				} else {
					saidGoodbye = true;
				}
			}
						
			if (!saidGoodbye) {
				yield return StartCoroutine(dmb.WriteText(writeText, false));
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
					new WaitingAction(WaitingActionType.Idle, 1.5f),
					new WaitingAction(WaitingActionType.Typing, 1f)
				}));
				yield return StartCoroutine(dmb.SendChatMessage("her şey yolunda.", ChatMessageType.OtherMessage, 0f));
				
				// In the last round all three options are goodbye and answer is not read.
				// saidGoodbye stays false, so the status label below is not shown when the player
				// reaches this round.
				yield return StartCoroutine(WaitOnAnswer("güle güle", "güle güle", "güle güle"));
			}
			
			// Every path through the long branch ends with this player farewell, whether the
			// player left early or finished every round.
			yield return StartCoroutine(dmb.WriteText("tamam, ben kaçıyorum. hoşça kal.~", false));
			// The label appears only when the player picked a goodbye option before the final
			// round.
			if (saidGoodbye) {
				dmb.ShowStatusLabel("konuşmayı bitirmeyi seçtin");
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
				new WaitingAction(WaitingActionType.Idle, 1.5f),
				new WaitingAction(WaitingActionType.Typing, 1f),
				new WaitingAction(WaitingActionType.Idle, 1f)
			}));
			yield return StartCoroutine(dmb.SendChatMessage("tamam, hoşça kal.", ChatMessageType.OtherMessage, 0f));
			// Here the away notice uses PlayerAway, whereas the refusal branch uses OtherAway, and
			// the other user's row status is left unchanged.
			yield return StartCoroutine(dmb.SendChatMessage(ChatValues.AwayText, ChatMessageType.PlayerAway, 1f));
		}

		// Both branches meet here. The level and the achievement are recorded before the 2.5 wait
		// and the scene load, so progress is saved before the scene changes.
		ChatValues.SetCurrentLevel(5);
		SetCompletionAchievement(5);
		yield return new WaitForSeconds(2.5f);
		// Leaves this chapter by loading the menu scene, passing true. Nothing in this script runs
		// after this call.
		LoadingScreenBehavior.Instance.LoadMenuScene(true);
	}

	/// <summary>
	/// Stores the pressed button's index without checking it. The branches in ScriptRunner expect
	/// 1, 2 or 3, matching the label order given to WaitOnAnswer.
	/// </summary>
	public override void DidPressTextButton(int index) {
		answer = index;
	}

	/// <summary>
	/// Shows the same name, info text and colour as the row added in SetUpBuddyList, but with
	/// currentStatus, so the panel shows Online or Away as the chat has set it.
	/// </summary>
	public override void DidPressInfoButton() {
		BuddyInfoBehavior.Instance.SetUp(
			ChatValues.OtherUsername,
			ChatValues.Script5BuddyInfo,
			ChatValues.ColorFromRGB(11, 39, 48),
			currentStatus,
			null);
		BuddyInfoBehavior.Instance.Show();
	}

}
