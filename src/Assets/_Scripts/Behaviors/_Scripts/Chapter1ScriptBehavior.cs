/*
 * Runs the first chapter of the chat game. It fills the buddy list, then plays one long scripted
 * conversation as a chain of coroutines, where the other user's messages alternate with
 * three-option replies from the player. SetUpBuddyList adds up to two rows taken from the player's
 * Steam friends, then fixed scripted rows. PlayScript shows the list and starts ScriptRunner,
 * which opens the chat, greets the player, hands off to BuddyIconReplyRunner for a reaction to the
 * player's chosen buddy icon, and then walks through the rest of the dialogue. Each choice arrives
 * through DidPressTextButton in the shared answer field, and the choices that matter later are
 * copied into ChatValues.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Steamworks;

/// <summary>
/// Script for chapter one. dmb, answer, WaitOnAnswer and the achievement helpers are not declared
/// in this class, so they come from BaseScriptBehavior. This class supplies the buddy-list setup,
/// the script start and the two button callbacks that BaseScriptBehavior declares as overridable.
/// </summary>
public class Chapter1ScriptBehavior : BaseScriptBehavior
{
	
	/// <summary>
	/// Becomes true only when the player picks the third option to the music question in
	/// ScriptRunner. It then changes the other user's reply to the party question, for the first
	/// and third party answers only. It mirrors ChatValues.Chapter1DislikesColdplay, but only this
	/// run of ScriptRunner reads this copy.
	/// </summary>
	private bool dislikesColdplay = false;
	/// <summary>
	/// Status passed to the info panel in DidPressInfoButton. ScriptRunner sets it to Online right
	/// after the sign-in message and to Away after the final away message. Until the first of those
	/// it holds the enum's default value.
	/// </summary>
	private BuddyStatus currentStatus;

	/// <summary>
	/// Does nothing; all setup is left to SetUpBuddyList and PlayScript.
	/// </summary>
	public Chapter1ScriptBehavior()
	{
	}

	/// <summary>
	/// Fills the buddy list for this chapter in a fixed order: Steam friend rows first, then four
	/// scripted rows with their colors and statuses, then five offline-only rows.
	/// </summary>
	public override void SetUpBuddyList()
	{
		// Any exception from the Steam lookup is caught and dropped, so the scripted rows below
		// are still added. One example is Dictionary.Add on a repeated key. A Steam row that was
		// already added before the exception stays in the list.
		try
		{
			AddSteamFriendsIfAvailable();
		} catch (Exception) {}

		// BuddyListBehavior is reached through its static Instance, like the other behaviors used
		// in this class.
		BuddyListBehavior buddyList = BuddyListBehavior.Instance;
		// The chapter's other user starts Offline with black text. ScriptRunner later switches
		// this row to Online at sign-in and to Away at the end, finding it by
		// ChatValues.OtherUsername.
		buddyList.AddBuddyRow(ChatValues.OtherUsername, ChatValues.Script1BuddyInfo, Color.black, BuddyStatus.Offline);
        // JulieUsername starts Online. ScriptRunner moves it to Away with
        // ChatValues.Script1JulieAway just before the other user says Julie is on her way.
        buddyList.AddBuddyRow(ChatValues.JulieUsername, ChatValues.Script1JulieInfo, ChatValues.ColorFromRGB(15, 0, 54), BuddyStatus.Online);
        // TravisUsername and BradUsername start Away, each with its own away text. Brad's row is
        // switched to Online partway through ScriptRunner, while nothing in this class changes
        // Travis's row again.
        buddyList.AddBuddyRow(ChatValues.TravisUsername, ChatValues.Script1TravisInfo, ChatValues.ColorFromRGB(172, 220, 255), BuddyStatus.Away, ChatValues.Script1TravisAway);
        buddyList.AddBuddyRow(ChatValues.BradUsername, ChatValues.Script1BradInfo, ChatValues.ColorFromRGB(39, 4, 4), BuddyStatus.Away, ChatValues.Script1BradAway);
        
        // Five fixed usernames that appear only as offline entries, added by name alone without
        // info text, color or status.
        buddyList.AddOfflineOnlyBuddyRow("MaeNITW");
        buddyList.AddOfflineOnlyBuddyRow("BrookHorse7");
        buddyList.AddOfflineOnlyBuddyRow("Isaac666");
        buddyList.AddOfflineOnlyBuddyRow("JobBot");
        buddyList.AddOfflineOnlyBuddyRow("H3RST0RY");
	}

	/// <summary>
	/// Picks at most two of the player's immediate Steam friends and adds them as buddy rows. It
	/// does nothing unless SteamManager reports Steam as initialized. Friends are filtered by name,
	/// ranked by presence and then by co-play data, and the top one or two get buddy-info slots 0
	/// and 1 or 2.
	/// </summary>
	private void AddSteamFriendsIfAvailable()
    {
        if (SteamManager.Initialized)
        {
            // friendIDs holds accepted friends in Steam index order until it is sorted.
            // friendNames exists only for the duplicate-name check. friendStates caches each
            // accepted friend's persona state, so the comparator and the row calls all read one
            // snapshot taken in this loop.
            List<CSteamID> friendIDs = new List<CSteamID>();
            List<CSteamID> coplayFriends = new List<CSteamID>();
            List<string> friendNames = new List<string>();
            Dictionary<CSteamID, EPersonaState> friendStates = new Dictionary<CSteamID, EPersonaState>();
            Dictionary<CSteamID, int> coplayTimes = new Dictionary<CSteamID, int>();
            
            // Only friends matching k_EFriendFlagImmediate are counted. The same flag is passed to
            // GetFriendByIndex so that indices 0 to friendCount-1 refer to that same filtered
            // list.
            int friendCount = SteamFriends.GetFriendCount(EFriendFlags.k_EFriendFlagImmediate);
            for (int i = 0; i < friendCount; i++)
            {
                CSteamID friendID = SteamFriends.GetFriendByIndex(i, EFriendFlags.k_EFriendFlagImmediate);
                string friendname = SteamFriends.GetFriendPersonaName(friendID);
                
                // A name is accepted only if it is at most 15 characters long and no earlier
                // accepted friend had exactly the same name. For example, a 16-character name is
                // skipped. If two friends share a name, only the one at the lower index is kept.
                // Skipped friends never get an entry in friendStates.
                if (friendname.Length < 16 && !friendNames.Contains(friendname))
                {
                    friendIDs.Add(friendID);
                    
                    friendNames.Add(friendname);
                    // friendStates is filled only for accepted IDs, which is exactly the set the
                    // comparator and the row calls below look up. Those lookups therefore always
                    // find their key.
                    friendStates.Add(friendID, SteamFriends.GetFriendPersonaState(friendID));
                }
            }
            
            // Recently-played-with users come from a separate Steam list and need not be immediate
            // friends. Their IDs and co-play times are used only to break ties inside the sort
            // below.
            int coplayCount = SteamFriends.GetCoplayFriendCount();
            for (int i = 0; i < coplayCount; i++)
            {
                CSteamID coplayID = SteamFriends.GetCoplayFriend(i);
                // coplayFriends keeps the IDs for the Contains checks in the comparator, and
                // coplayTimes keeps Steam's co-play time for each ID. A larger time value sorts
                // earlier.
                coplayFriends.Add(coplayID);
                coplayTimes.Add(coplayID, SteamFriends.GetFriendCoplayTime(coplayID));
            }
            
            // With no accepted friends, nothing is added. With exactly one or two, the sort is
            // skipped, so two friends keep their Steam index order and the first one always gets
            // slot 0.
            if (friendIDs.Count > 0)
            {
                if (friendIDs.Count > 2)
                {
                    // The comparator places each friend in a presence bucket and sorts lower
                    // buckets first. Online is 0. Away, Snooze or Busy is 1. Every other state,
                    // offline included, is 2. For example, friends that are offline, online and
                    // busy end up as online, busy, offline, whatever their Steam indices.
                    friendIDs.Sort(delegate(CSteamID friend1, CSteamID friend2)
                    {
                        EPersonaState friend1State = friendStates[friend1];
                        int friend1Val = 0;
                        // Example: k_EPersonaStateSnooze gives friend1Val 1, and
                        // k_EPersonaStateOffline falls through to 2.
                        if (friend1State == EPersonaState.k_EPersonaStateAway || friend1State == EPersonaState.k_EPersonaStateSnooze || friend1State == EPersonaState.k_EPersonaStateBusy)
                        {
                            friend1Val = 1;
                        } else if (friend1State != EPersonaState.k_EPersonaStateOnline)
                        {
                            friend1Val = 2;
                        }
                        EPersonaState friend2State = friendStates[friend2];
                        int friend2Val = 0;
                        // Same bucketing for the second friend, so the two values are directly
                        // comparable.
                        if (friend2State == EPersonaState.k_EPersonaStateAway || friend2State == EPersonaState.k_EPersonaStateSnooze || friend2State == EPersonaState.k_EPersonaStateBusy)
                        {
                            friend2Val = 1;
                        } else if (friend2State != EPersonaState.k_EPersonaStateOnline) 
                        {
                            friend2Val = 2;
                        }
                        
                        // Inside one bucket, a friend with co-play data comes before a friend
                        // without it. Between two friends who both have co-play data, the larger
                        // co-play time wins.
                        int comparison = friend1Val.CompareTo(friend2Val);
                        if (comparison == 0)
                        {
                            if (coplayFriends.Contains(friend1) && coplayFriends.Contains(friend2))
                            {
                                // The arguments are swapped to sort in descending order. For
                                // example, if friend1 has time 300 and friend2 has 100, this
                                // computes 100.CompareTo(300) = -1, so friend1 goes first.
                                comparison = coplayTimes[friend2].CompareTo(coplayTimes[friend1]);
                            }
                            else if (coplayFriends.Contains(friend1))
                            {
                                comparison = -1;
                            }
                            else if (coplayFriends.Contains(friend2))
                            {
                                comparison = 1;
                            }
                            else
                            {
                                // When neither friend has co-play data, the order is a coin flip.
                                // The int overload of UnityEngine.Random.Range returns 0 or 1
                                // because it excludes its upper bound. Two equal friends can
                                // therefore land in either order from one run to the next.
                                comparison = UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1;
                            }
                        }
                            
                        return comparison;
                    });
                }
                // The top friend always takes buddy-info slot 0. The second, if there is one,
                // takes slot 1 or 2, since Random.Range(1, 3) never returns 3.
                AddBuddyListRowForSteamFriend(friendIDs[0], friendStates[friendIDs[0]], 0);
                if (friendIDs.Count > 1)
                {
                    AddBuddyListRowForSteamFriend(friendIDs[1], friendStates[friendIDs[1]], UnityEngine.Random.Range(1, 3));
                }
            }
        }
    }

	/// <summary>
	/// Builds one buddy row from a Steam friend, taking text, color and away text from
	/// ChatBuddyInfos at buddyIndex. Only a state of exactly Online gives an Online row. Every
	/// other state, offline and busy included, is shown as Away with the slot's away text.
	/// </summary>
	private void AddBuddyListRowForSteamFriend(CSteamID steamID, EPersonaState state, int buddyIndex)
    {
        BuddyListBehavior buddyList = BuddyListBehavior.Instance;
        // The persona name is fetched from Steam again here instead of being passed in, so it is
        // whatever Steam returns at the moment of this call.
        string friendName = SteamFriends.GetFriendPersonaName(steamID);
        BuddyInfoData buddyInfo = ChatBuddyInfos.GetBuddyInfo(buddyIndex);
        if (state == EPersonaState.k_EPersonaStateOnline)
        {
            buddyList.AddBuddyRow(friendName, buddyInfo.text, buddyInfo.color, BuddyStatus.Online);
        }
        else
        {
            buddyList.AddBuddyRow(friendName, buddyInfo.text, buddyInfo.color, BuddyStatus.Away, buddyInfo.awayText);
        }
    }

	/// <summary>
	/// Starts the chapter. It puts the task bar in buddy-list mode, shows the list, and sets the
	/// chat's two buddy icons: the player's chosen icon and BuddyIconType.EmilyColdplay for the
	/// other side. ScriptRunner is started as a coroutine, so this method returns at once and the
	/// whole conversation plays out over later frames.
	/// </summary>
	public override void PlayScript()
	{
		TaskBarBehavior.Instance.SetState(TaskBarState.BuddyList);
		BuddyListBehavior.Instance.Show();
		DisplayManagerBehavior.Instance.SetBuddyIcons(ChatValues.GetPlayerBuddyIcon(), BuddyIconType.EmilyColdplay);
		StartCoroutine(ScriptRunner());
	}

	/// <summary>
	/// Sends the other user's short hello. It reads answer as left by the greeting prompt in
	/// ScriptRunner, so it has to run before any later WaitOnAnswer. The third greeting gets the
	/// more casual reply, and any other value gets the plain one. Several icon branches and the
	/// final catch-all branch open with it.
	/// </summary>
	private IEnumerator GenericResponseRunner()
	{
		string text = string.Empty;
        if (answer == 3)
        {
            text = "selam ortak.";
        }
        else
        {
            text = "selam!";
        }
        
        // The pattern used throughout this class: a list of waiting actions, usually Idle then
        // Typing, plays to the end before the message is sent. The other user therefore seems to
        // pause, then type, then send.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
        // ChatMessageType.OtherMessage is used for the other user's lines. The player's chosen
        // lines go through dmb.WriteText instead.
        yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
	}

	/// <summary>
	/// Plays a side conversation picked by the player's buddy icon, right after the greeting. Each
	/// branch is a fixed run of waits, messages from the other user, optional three-way choices and
	/// status labels, and some end by awarding that icon's achievement. Icons without their own
	/// branch fall into the final else. Any answer left over is never read by ScriptRunner before
	/// it asks its next question.
	/// </summary>
	private IEnumerator BuddyIconReplyRunner()
	{
		string text = string.Empty;
		// Read once. Every branch test below and the SecretIsaac check after the chain use this
		// same value.
		BuddyIconType playerIcon = ChatValues.GetPlayerBuddyIcon();
		
		// The player has the same icon as the other user. The first choice decides whether the
		// next line brings up the music question. ScriptRunner later skips its own music question
		// for this icon.
		if (playerIcon == BuddyIconType.SecretEmily)
        {
            yield return StartCoroutine(GenericResponseRunner());
            // This Idle, Typing, Idle, Typing sequence makes the other user seem to start typing,
            // stop, and start again before sending.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("vay, aynı ikonu mu seçmişiz?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("vay be, aynen!", "ne tesadüf", "senden çaldım :p"));
            // Answers 1 to 3 match the three options in the order they were passed to
            // WaitOnAnswer. text keeps its previous value if answer is anything else, as in every
            // chain of this shape here.
            if (answer == 1)
            {
                text = "oh vay, evet yapıyoruz! coldplay'i seviyorum! ~";
            }
            else if (answer == 2)
            {
                text = "ne tesadüf, ben coldplay seviyorum! ~";
            }
            else if (answer == 3)
            {
                text = "senden çaldım :p ~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            // Answers 1 and 2 both lead to the reply that raises the music question. Only answer 3
            // gets the different reply.
            if (answer != 3)
            {
                text = "bu çok tuhaf. Ben de tam coldplay'i sevip sevmediğini sormak üzereydim";
            }
            else
            {
                text = "gurur verici ama aynı zamanda garip";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretBrad)
        {
            // The icon is shared with BradUsername's row. The other user first answers as if to
            // that character, then recognises the player, using the player name in lower case.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("evet?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("oh bekle, " + ChatValues.GetPlayerName().ToLower() + "sen misin?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("brad olduğunu sanıyordum, ikinizin de aynı ikonu olduğunu biliyor muydun?", ChatMessageType.OtherMessage));
            // Each of the three options is echoed back as the player's line, then answered by a
            // reply keyed to the same answer.
            yield return StartCoroutine(WaitOnAnswer("bu çok tuhaf", "hiç bir fikrim yok", "oh, üzgünüm"));
            if (answer == 1)
            {
                text = "bu çok tuhaf!~";
            }
            else if (answer == 2)
            {
                text = "hiçbir fikrim yok!~";
            }
            else if (answer == 3)
            {
                text = "oh, üzgünüm~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            // The follow-up depends on the same answer as the line just written, so each option
            // gets its own reply.
            if (answer == 1)
            {
                text = "evet gerçekten";
            }
            else if (answer == 2)
            {
                text = "evet, bu gerçekten kafa karıştırıcı haha";
            }
            else if (answer == 3)
            {
                text = "tamam, sadece kafa karıştırıcı haha";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretTravis)
        {
            // The icon is shared with TravisUsername's row, so the other user greets the player by
            // that character's name first.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey travis!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("bekle, " + ChatValues.GetPlayerName().ToLower() + "sen misin?", ChatMessageType.OtherMessage));
            // The third option turns the question back on the other user. Only the first option
            // also triggers a status label, before the reply.
            yield return StartCoroutine(WaitOnAnswer("hayır.", "uh, evet mi?", "neden, travis olduğunu mu düşünüyorsun?"));
            if (answer == 1)
            {
                text = "hayır.~";
            }
            else if (answer == 2)
            {
                text = "uh, evet mi?~";
            }
            else if (answer == 3)
            {
                text = "neden, travis olduğunu mu düşünüyorsun?~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            if (answer == 1)
            {
                // ShowStatusLabel is a direct call, not a coroutine, so the script moves on to the
                // next waiting actions right away.
                dmb.ShowStatusLabel("seni yalancı");
                text = "kesinlikle sensin! ikiniz de aynı arkadaş simgesine sahipsiniz";
            }
            else if (answer == 2)
            {
                text = "üzgünüm! ikiniz de aynı arkadaş simgesine sahipsiniz";
            }
            else if (answer == 3)
            {
                text = "üzgünüm, ikiniz de aynı arkadaş simgesine sahipsiniz";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretJulie)
        {
            // The icon is shared with JulieUsername's row. This branch is two mistaken-identity
            // messages, with no player choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey! sanıyorum geleceğini söylemiştin!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("oh üzgünüm " + ChatValues.GetPlayerName().ToLower() + "julie olduğunu sanıyordum!", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretRobotLovesKitty)
        {
            // Opens with the generic hello, then two comments on the icon, with no choice and no
            // achievement.
            yield return StartCoroutine(GenericResponseRunner());
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("vay, ne sevimli bir ikon!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("bahse girerim bu robot şu pisiyi seviyor :3", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretHJTenchi)
        {
            // Generic hello, a remark about the icon, then a three-way choice whose replies all
            // point out the era. A status label and a longer Idle of 4 follow before the closing
            // line.
            yield return StartCoroutine(GenericResponseRunner());
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("güzel simge! HJTenchi benim sevdiğim yayıncıdır", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("oh gerçekten mi?", "yayıncı mı?", "ama bu 2002 yılından"));
            if (answer == 1)
            {
                text = "gerçekten mi? ama twitch henüz yoktu~";
            }
            else if (answer == 2)
            {
                text = "yayıncı mı? twitch henüz yoktu~";
            }
            else if (answer == 3)
            {
                text = "ama bu 2002 yılından, twitch henüz yoktu~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            // The label is shown between the player's line and the long Idle, so it reads as an
            // aside before the closing message.
            dmb.ShowStatusLabel("oh kahretsin, haklısın");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 4f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("yani, bunun ne olduğunu hiç bilmiyorum", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretChilledChaos)
        {
            // Same shape as the SecretHJTenchi branch, step for step, with different text.
            yield return StartCoroutine(GenericResponseRunner());
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("güzel ikon! chilledchaos benim en sevdiğim oyuncudur", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("emin misin?", "let's play mi?", "ama bu 2002 yılından"));
            if (answer == 1)
            {
                text = "emin misin? lets plays henüz yoktu~";
            }
            else if (answer == 2)
            {
                text = "yayıncı mı? lets plays henüz yoktu~";
            }
            else if (answer == 3)
            {
                text = "ama bu 2002 yılından, lets plays henüz yoktu~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            dmb.ShowStatusLabel("oh kahretsin, haklısın");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 4f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("yani, bunun ne olduğunu hiç bilmiyorum", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretKappa)
        {
            // Two messages, then the achievement. As in each branch that awards one,
            // SetBuddyIconAchievement gets the same enum value that selected the branch.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey! ikon güzelmiş", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("kappa'ya güveniyoruz", ChatMessageType.OtherMessage));
            SetBuddyIconAchievement(BuddyIconType.SecretKappa);
        }
        else if (playerIcon == BuddyIconType.SecretZelda)
        {
            // A message, a lone Idle used as a pause, a status label, a longer pause and a last
            // message, then the achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("yalnız gitmek tehlikeli. al bunu!", ChatMessageType.OtherMessage));
            // A waiting list with a single Idle entry is how this class pauses without showing the
            // typing indicator.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
            dmb.ShowStatusLabel("sağlıksız bir doz nostalji aldınız");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("oops, bunun işe yaradığından emin değilim.", ChatMessageType.OtherMessage));
            SetBuddyIconAchievement(BuddyIconType.SecretZelda);
        }
        else if (playerIcon == BuddyIconType.SecretMinecraft)
        {
            // Two messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey güzel ikon!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("geçmişe bakılırsa, oyunun adını emily-is-away-craft koymalıydı", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretHalflife)
        {
            // Three messages, one three-way choice echoed back as the player's line, then the
            // achievement. This is the only place in the class where GetPlayerName is used without
            // ToLower.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("merhaba " + ChatValues.GetPlayerName() + ". bende Gabe Newell.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("tüm bunlar, Half Life 3 Beta'ya oyuncu almak içindi.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("tebrikler, katıldınız", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("çok heyecanlıyım", "çok teşekkürler", "bu günün geleceğini biliyordum"));
            if (answer == 1)
            {
                text = "çok heyecanlıyım~";
            }
            else if (answer == 2)
            {
                text = "çok teşekkürler~";
            }
            else if (answer == 3)
            {
                text = "bu günün geleceğini biliyordum~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            SetBuddyIconAchievement(BuddyIconType.SecretHalflife);
        }
        else if (playerIcon == BuddyIconType.SecretFallout)
        {
            // One message, a choice, a reply keyed to the same answer, then the achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey güzel ikon, bu oyunu seviyorum!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("savaş mı...", "neredeyim?", "oğlum nerede?"));
            if (answer == 1)
            {
                text = "savaşta bazı şeyler asla değişmez.~";
            }
            else if (answer == 2)
            {
                text = "mahzendeyim ve şimdi... neredeyim?~";
            }
            else if (answer == 3)
            {
                text = "oğlum shaun nerede?!~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            // The reply here depends on the answer just echoed, so each of the three options leads
            // to a different closing line.
            if (answer == 1)
            {
                text = "doğru anladın";
            }
            else if (answer == 2)
            {
                text = "kesinlikle elmas şehirden uzun bir yol";
            }
            else if (answer == 3)
            {
                text = "senin için oyunu mahvetmeyeceğim!";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
            SetBuddyIconAchievement(BuddyIconType.SecretFallout);
        }
        else if (playerIcon == BuddyIconType.SecretCibele)
        {
            // Two messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey, çevrimiçi olmana sevindim", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("dün gece valtameri'de koşan zindan çok eğlenceliydi.", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretSunlight)
        {
            // One sentence is split in two. The first half is sent as a message, and the second
            // half appears as a status label after an Idle of 2.5. A short pause ends the branch
            // with no choice.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey, eğer gerçek güneş ışığını oynamadıysan,", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.5f) }));
            dmb.ShowStatusLabel("gerçekten yapmalısın");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
        }
        else if (playerIcon == BuddyIconType.SecretStanley)
        {
            // Status labels act as narration here and include the player name. After the choice,
            // answer 1 gets one label and a short pause. Answers 2 and 3 both take the longer path
            // with an extra message and a second label. The achievement is awarded on every path.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey! nasıl gidiyor?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f) }));
            dmb.ShowStatusLabel("üç seçenek sunulduğunda" + ChatValues.GetPlayerName().ToLower() + " bir seçeneği işaretle");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.5f) }));
            yield return StartCoroutine(WaitOnAnswer("gidiyor", "gitmiyor", "patates!"));
            if (answer == 1)
            {
                text = "gidiyor~";
            }
            else if (answer == 2)
            {
                text = "gitmiyor~";
            }
            else if (answer == 3)
            {
                text = "patates!~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            // Only answer 1 takes this short path, and everything that is not 1 goes to the else.
            if (answer == 1)
            {
                dmb.ShowStatusLabel(ChatValues.GetPlayerName().ToLower() + "doğru seçeneği seçtiler, neden olmasın");
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f) }));
            }
            else
            {
                dmb.ShowStatusLabel(ChatValues.GetPlayerName().ToLower() + "yanlış seçeneği seçtiler, belki de komik olmaya çalışıyorlardı");
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 3f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage("uh ne?", ChatMessageType.OtherMessage));
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
                dmb.ShowStatusLabel("işe yaramadı");
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
            }
            SetBuddyIconAchievement(BuddyIconType.SecretStanley);
        }
        else if (playerIcon == BuddyIconType.SecretElegy)
        {
            // Four narrated messages, each after an Idle and a Typing, then a choice echoed back,
            // then the achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("kendini uzak bir dünyada buluyorsun", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("canlı pembe gökyüzü tezat mavi manzaraya karşı", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("eski bir medeniyetin muazzam anıtları", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("ezici bir ilham duygusu sizi yener ve yazmaya karar verirsiniz", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("gökyüzü...", "anıtlar...", "bu dünya..."));
            if (answer == 1)
            {
                text = "gökyüzü çok güzel rad~";
            }
            else if (answer == 2)
            {
                text = "anıtlar çok havalı~";
            }
            else if (answer == 3)
            {
                text = "bu dünya bayağı ölü~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            SetBuddyIconAchievement(BuddyIconType.SecretElegy);
        }
        else if (playerIcon == BuddyIconType.SecretDodgeball)
        {
            // Two messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey! robot roller disco dodgeball maçından yeni döndüm", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("o robotlar nasıl gösteri yapılacağını kesinlikle biliyorlar", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretJobSim)
        {
            // Starts with a status label before any waiting, then two messages and a closing
            // label. There is no choice and no achievement.
            dmb.ShowStatusLabel("bu simülasyon size genç bir insan olarak nasıl çalışacağınızı gösterecek");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("merhaba insan", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("sizinle iletişim kurduğuma memnun oldum", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.5f) }));
            dmb.ShowStatusLabel("memnuniyetsizlik tespit edildi, davranışsal  yeniden biçimlendirme başlıyor");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f) }));
        }
        else if (playerIcon == BuddyIconType.SecretGrimecraft)
        {
            // Two messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey! güzel bir mantar ve kambria ikonu!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("anahtar çalışmasını koru", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretDFA1979)
        {
            // Three messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey! yukarıdaki ikonu seviyorum", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("sen bir bayansın, ben bir makineyim!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("ya da dur, ben bayan bir makine miyim?", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretSnowPatrol)
        {
            // Generic hello, then two comments on the icon.
            yield return StartCoroutine(GenericResponseRunner());
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("vay, yeni kar devriyesi ikonunu sevdim!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("bu albüm favorilerimden biri", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretSigurRos)
        {
            // Labels and messages alternate: a label, two messages, a label asking for
            // confirmation, then a choice whose three options are echoed word for word. A closing
            // label follows, then the achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
            dmb.ShowStatusLabel("sigur ros ikonu seçildi, diyalogu İzlandacaya iyi çevirmedi");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 3f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("merhaba", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("mer finnst sigur ros taknio", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f) }));
            dmb.ShowStatusLabel("dil değişikliğini onaylıyor musunuz?");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
            yield return StartCoroutine(WaitOnAnswer("mer likar pao ekki", "eg vil ensku aftur", "nei takk"));
            if (answer == 1)
            {
                text = "mer likar pao ekki~";
            }
            else if (answer == 2)
            {
                text = "eg vil ensku aftur~";
            }
            else if (answer == 3)
            {
                text = "nei takk~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            // The short Idle puts a gap between the player's line and the closing label.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 0.5f) }));
            dmb.ShowStatusLabel("çeviri reddedildi, ingilizce'ye geri dönülüyor");
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
            SetBuddyIconAchievement(BuddyIconType.SecretSigurRos);
        }
        else if (playerIcon == BuddyIconType.SecretDota)
        {
        	// One message, a choice echoed back, one reply that does not depend on the answer,
        	// then the achievement.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("Sakin ol, iyi gidiyorsun", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(WaitOnAnswer("Güzel Oyundu", "Yeni Meta", "Oyun Zor"));
        	if (answer == 1)
        	{
        		text = "Güzel Oyundu~";
        	}
        	else if (answer == 2)
        	{
        		text = "Yeni Meta~";
        	}
        	else if (answer == 3)
        	{
        		text = "Oyun Zor~";
        	}
        	yield return StartCoroutine(dmb.WriteText(text));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("Alan Oluşturuldu", ChatMessageType.OtherMessage));
        	SetBuddyIconAchievement(BuddyIconType.SecretDota);
        }
        else if (playerIcon == BuddyIconType.SecretDoge)
        {
        	// Two messages, a pause, a label and another pause, then the achievement.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("Fazla ikon", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("Böyle Havali", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
        	dmb.ShowStatusLabel("Vay");
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
        	SetBuddyIconAchievement(BuddyIconType.SecretDoge);
        }
        else if (playerIcon == BuddyIconType.SecretKreygasm)
        {
        	// Three messages with a short pause at the end, and no achievement.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("hey, duydun mu?", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("her pazartesi bob ross sezonu düzenliyorlar!", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("Kreygasm", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 0.5f) }));
        	
        }
        else if (playerIcon == BuddyIconType.SecretUndertale)
        {
        	// Two rounds of choices. The first round's answer picks both the echoed line and the
        	// other user's reply. The second prompt's options are bracketed action words, and each
        	// gets its own player line. The achievement follows.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("merhaba, kimsiniz? neredeyim?", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(WaitOnAnswer("çiçek gibiyim, bir çiçek!", "harap olmuş gibisin", "önemli değil"));
        	if (answer == 1)
        	{
        		text = "çiçek gibiyim, bir çiçek!~";
        	}
        	else if (answer == 2)
        	{
        		text = "harap olmuş, dibe batmış gibisin!~";
        	}
        	else if (answer == 3)
        	{
        		text = "şu anda bir önemi yok ;]~";
        	}
        	yield return StartCoroutine(dmb.WriteText(text));
        	if (answer == 1)
        	{
        		text = "tamam, bana yardım eder misiniz bay. çiçek?";
        	}
        	else if (answer == 2)
        	{
        		text = "düşmüş olmalıyım, bana yardım edebilir misin?";
        	}
        	else if (answer == 3)
        	{
        		text = "bu oldukça ürkütücüydü, bana yardım edebilir misin?";
        	}
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
        	// This prompt's answer is used only for the player's line below, and nothing reads it
        	// after that.
        	yield return StartCoroutine(WaitOnAnswer("[fight]", "[compliment]", "[mercy]"));
        	if (answer == 1)
        	{
        		text = "tabii, şu dost yapraklardan alın!~";
        	}
        	else if (answer == 2)
        	{
        		text = "harika görünüyorsun, biraz şu dost yapraklardan almaya ne dersin!~";
        	}
        	else if (answer == 3)
        	{
        		text = "tabii, ama belki biraz şu dost yapraklar ilginizi çekebilir!~";
        	}
        	yield return StartCoroutine(dmb.WriteText(text));
        	SetBuddyIconAchievement(BuddyIconType.SecretUndertale);
        }
        else if (playerIcon == BuddyIconType.SecretJackSepticEye)
        {
        	// Opens on a label, then three messages. Each message is preceded by a Typing action
        	// alone, with no Idle, so they arrive back to back.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
        	dmb.ShowStatusLabel("ıslık ve ALKIŞ");
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("GÜNAYDIN SİZE DELİKANLILAR", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("BENİM ADIM JAK SEPTİK GÖZ", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("EMILY IS AWAY'E HOŞ GELDİNİZ.", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 0.5f) }));
        	
        }
        else if (playerIcon == BuddyIconType.SecretPokemon)
        {
        	// Two choices scored against fixed right answers: the second option in the first
        	// prompt and the third option in the second.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("en iyi olmak istiyorum...", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(WaitOnAnswer("sanki birisi bir zamanlar", "hiç kimsenin olmadığı gibi", "hiç kimse gibi"));
        	if (answer == 1)
        	{
        		text = "sanki birisi bir zamanlar~";
        	}
        	else if (answer == 2)
        	{
        		text = "hiö kimsenin olmadığı gibi~";
        	}
        	else if (answer == 3)
        	{
        		text = "hiç kimse gibi ~";
        	}
        	yield return StartCoroutine(dmb.WriteText(text));
        	// Records the first result before the second prompt overwrites answer. It is false
        	// only when the first answer was 2.
        	bool didMessUp = answer != 2;
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("onları yakalamak benim gerçek sınavım...", ChatMessageType.OtherMessage));
        	yield return StartCoroutine(WaitOnAnswer("onları utandırmak beni duraklatıyor", "onları çenelerimde çerçevelemek için", "onları eğitmek benim nedenim"));
        	
        	if (answer == 1)
        	{
        		text = "onları utandırmak beni duraklatıyor~";
        	}
        	else if (answer == 2)
        	{
        		text = "onları çenelerimde çerçevelemek için~";
        	}
        	else if (answer == 3)
        	{
        		text = "onları eğitmek benim nedenim~";
        	}
        	yield return StartCoroutine(dmb.WriteText(text));
        	// The second answer is checked only if the first was right, so a wrong first answer
        	// cannot be undone. Trace: answers 2 then 3 give false and the upbeat label. Answers 2
        	// then 1, or 1 then 3, give true and the doubtful one.
        	if (!didMessUp)
        	{
        		didMessUp = answer != 3;
        	}
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
        	if (didMessUp)
        	{
        		dmb.ShowStatusLabel("pokemon?");
        	}
        	else
        	{
        		dmb.ShowStatusLabel("POKEMON!");
        	}
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 0.5f) }));
        }
        else if (playerIcon == BuddyIconType.SecretDeathCab)
        {
            // Generic hello, then three messages with shorter pauses toward the end.
            yield return StartCoroutine(GenericResponseRunner());
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("vay, ikona bayıldım!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("ayak seslerimin ritmi düzlüklerden geçerek kapına doğru", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("sonsuza dek susturuldu", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretFNAF)
        {
            // Three messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("Freddy Fazbear'ın Pizza'sına gelin!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("Bütün aile için yiyecek ve eğlence var!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("Ve daha önce bizim animatroniklerimiz gibi bir şey görmediniz ;]", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretKindaFunny)
        {
            // Two messages, a choice echoed back, then two closing messages that are the same
            // whatever was picked.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey, güzel ikon!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("en komik youtube kanalı sayılır", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("youtube kanalı mı?", "2002'deydi", "ne demek istiyorsun?"));
            
            if (answer == 1)
            {
                text = "bekle, youtube kanalı nedir~";
            }
            else if (answer == 2)
            {
                text = "bu 2002'deydi ama youtube o zamanlar yoktu~";
            }
            else if (answer == 3)
            {
                text = "youtube derken ne demek istiyorsun?~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("oh uh...", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("yani, onlar en iyi break.tv kanalı", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretKingdomHearts)
        {
            // Three messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey, ikonunu seviyorum!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("üçün biri abartılı olsun!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("square enix en azından üçe kadar sayabilir :p", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretCrash)
        {
            // Three messages, no choice and no achievement.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey, ikonunu seviyorum!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("bu oyunların en iyisidir!", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("korteksgin gazabı ortaya çıktı ve harika oldu", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretElderScrolls)
        {
            // Three messages end on a question about the player's name. The chosen name is echoed
            // as the player's line and then repeated in the other user's reply.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("kalk, rüya görüyordun.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("dün geceki fırtına bile seni uyandıramadı.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("ismin ne?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("Oyuncu", "Yokedici", "TurboTits"));
            if (answer == 1)
            {
                text = "Oyuncu~";
            }
            else if (answer == 2)
            {
                text = "Yokedici~";
            }
            else if (answer == 3)
            {
                text = "TurboTits~";
            }
            yield return StartCoroutine(dmb.WriteText(text));
            if (answer == 1)
            {
                text = "pekala Oyuncu, Morrowind'e hoş geldiniz!";
            }
            else if (answer == 2)
            {
                text = "pekala Yokedici, Morrowind'e hoş geldiniz!";
            }
            else if (answer == 3)
            {
                text = "pekala TurboTits, Morrowind hoş geldiniz!";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretHotlineMiami)
        {
            // Four messages with growing pauses, including an Idle of 3 before the last one, then
            // a closing pause.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("selam, burada kimler var?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("oh... kim olduğunu bilmiyor musun?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage("bilmek istediğinden emin misin? kendini tanıtmak, o eylemlerden sorumlu olmak anlamına gelir.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 3f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("sen bilirsin.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f) }));
        }
        else if (playerIcon == BuddyIconType.SecretJohnCena)
        {
            // Two messages, then a timed sequence. The coroutines it starts are not awaited, so
            // the WaitForSeconds calls alone set its pace.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
            yield return StartCoroutine(dmb.SendChatMessage("hey", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("ismin neydi tekrar?", ChatMessageType.OtherMessage));
            EffectsBehavior effects = EffectsBehavior.Instance;
            // Blocking is switched on before anything else and only switched off near the end. Any
            // change to the waits in between shifts how long the player is held.
            effects.SetBlocking(true);
			// At 0.5 s the sound plays and FadeDimmer starts. FadeDimmer is started without yield,
			// so it runs alongside the waits that follow.
			yield return new WaitForSeconds(0.5f);
			SoundManagerBehavior.Instance.PlayJohnCena();
			StartCoroutine(effects.FadeDimmer(3.5f, true));
			yield return new WaitForSeconds(5.6f);
			// The first scripted line starts at 6.1 s (0.5 + 5.6) and also runs in parallel. The
			// 4.9 s wait after it is all the time it gets before the dimmer is cleared at 11.0 s.
			StartCoroutine(dmb.ScriptedWriteText("m#6y#8#6#6 #4n#4a#4m#4e#6#6 #6i#5#5s#5#5 #9#9J#1O#1O#1O#1H#1N#1 #1C#1E#1E#1E#1E#1N#1A#1A#1A#1A#1~"));
			yield return new WaitForSeconds(4.9f);
			effects.SetDimmer(false);
			yield return new WaitForSeconds(3.3f);
			// The second scripted line starts at 14.3 s (11.0 + 3.3). Blocking ends at 16.9 s
			// (14.3 + 2.6), and then the closing message and the achievement follow.
			StartCoroutine(dmb.ScriptedWriteText("n#1a#1a#5 #1n#1a#4 #1n#1a#5 #1n#1a#1a#1a#4~"));
			yield return new WaitForSeconds(2.6f);
			effects.SetBlocking(false);
            yield return StartCoroutine(dmb.SendChatMessage("ah, tamam", ChatMessageType.OtherMessage));
            SetBuddyIconAchievement(BuddyIconType.SecretJohnCena);
        }
        else if (playerIcon == BuddyIconType.SecretClippy)
        {
			// Two messages and a choice that only decides which status label appears. The player's
			// line that follows is the same whatever was picked.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Görünüşe göre birine mesaj vermeye çalışıyorsun.", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Bununla ilgili yardım ister misin?", ChatMessageType.OtherMessage));
			yield return StartCoroutine(WaitOnAnswer("Mesajla ilgili yardım al", "Yardım almadan yaz", "Bu ipucunu bir daha gösterme"));
			// Answers 2 and 3, and any value other than 1, all get the first label.
			if (answer != 1)
			{
				dmb.ShowStatusLabel("Özür dilerim, ısrar ediyorum.");
			}
			else
			{
				dmb.ShowStatusLabel("Bu mesajı göndermeyi deneyin.");
			}
			text = "Sevgili Emily, Clippy'yi duydun mu? O en iyisidir.~";
			yield return StartCoroutine(dmb.WriteText(text));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("ben hep süper sinir bozucu olduğunu düşünmüştüm.", ChatMessageType.OtherMessage));
			// A plain 1 s WaitForSeconds separates the last message from the sad label, then the
			// achievement is set.
			yield return new WaitForSeconds(1f);
			dmb.ShowStatusLabel(":(");
			SetBuddyIconAchievement(BuddyIconType.SecretClippy);
        }
        else if (playerIcon == BuddyIconType.SecretASevenfold)
        {
        	// Two messages, a choice echoed back, then a closing label. There is no achievement.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("kendinden bir canavar yaratan adam", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("acıdan kurtulur...", ChatMessageType.OtherMessage));
			yield return StartCoroutine(WaitOnAnswer("fazla bronzlaşmış", "yazla bronzlaşmış", "kazla bronzlaşmış"));
			if (answer == 1)
			{
				text = "fazla bronzlaşmış~";
			}
			else if (answer == 2)
			{
				text = "yazla bronzlaşmış~";
			}
			else if (answer == 3)
			{
				text = "kazla bronzlaşmış~";
			}
			yield return StartCoroutine(dmb.WriteText(text));
			dmb.ShowStatusLabel("eveeettttt!");
        }
        else if (playerIcon == BuddyIconType.SecretPewDiePie)
        {
        	// Two messages and a choice echoed back. The third option writes a longer line than
        	// its button text. There is no achievement.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("hey, kardeşler neler oluyor!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("benim ismim PeeeewDeePaaahhh", ChatMessageType.OtherMessage));
			yield return StartCoroutine(WaitOnAnswer("kardişlerrr!", "umurumda değil!", "falcon lovers.."));
			if (answer == 1)
			{
				text = "kardişlerrr!~";
			}
			else if (answer == 2)
			{
				text = "umurumda değil!~";
			}
			else if (answer == 3)
			{
				text = "falcon lovers, her şeyi açıklığa kavuşturayım. ben bir zürafayım, abone olmayı unutmayın.~";
			}
			yield return StartCoroutine(dmb.WriteText(text));
			
        }
        else if (playerIcon == BuddyIconType.SecretSSundee)
        {
        	// Three messages with matching pauses, no choice and no achievement.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        	yield return StartCoroutine(dmb.SendChatMessage("Bu oyun KÖTÜ KELİMELER İÇERİR diye derecelendirilmiştir.", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Bok gibi!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Ama bu... dandik versiyon!", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretDodger)
        {
			// Three messages, no choice and no achievement.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Selam! Ben Dodger, ve şovumu izliyorsun!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Neye girmek üzereyim bilmiyorum.", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Ama bir oyun macerasına çıkalım!", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretSqueezie)
        {
			// Three messages, no choice and no achievement.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("YO TOUT LE MONDE C'EST SQUEEZIE!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("viens donc discuter", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("bugün çok heyecanlıyım, emily is away oynayacağız", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretRust)
        {
			// Four messages, no choice and no achievement.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("yani ormana yalnız mı gidiyorsun?", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("işte, bu taşı al", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("ve elbiselerini alacağım", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("hazırsınız!", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretPortal)
        {
			// Four messages, then the achievement.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Merhaba test konusu 1209", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Bu deney, gençlerin duygusal tutarsızlıklarını test edecek", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Ve sonunda bir parti olacak", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("pasta ile! :)", ChatMessageType.OtherMessage));
			SetBuddyIconAchievement(BuddyIconType.SecretPortal);
        }
        else if (playerIcon == BuddyIconType.SecretTF2)
        {
			// Two messages, a choice echoed back, then a reply keyed to the same answer.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Emily kim? Bu çok Zor", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Sandviç'in var mı?", ChatMessageType.OtherMessage));
			yield return StartCoroutine(WaitOnAnswer("işte!", "ah tabi ...", "hayır"));
			if (answer == 1)
			{
				text = "evet, işte burada!~";
			}
			else if (answer == 2)
			{
				text = "ah, tabi...~";
			}
			else if (answer == 3)
			{
				text = "hayır, sandviçim yok~";
			}
			yield return StartCoroutine(dmb.WriteText(text));
			// The reply branches test 2, 1 and 3 in that order. Each still matches one answer
			// value, so the order changes nothing.
			if (answer == 2)
			{
				text = "Sandviç beni güçlendirir!";
			}
			else if (answer == 1)
			{
				text = "Sen gevşek bir yuvarlak sandviçsin, ama lanet olası iyi bir polissin.";
			}
			else if (answer == 3)
			{
				text = "Senin için bir planım var: daha fazla ACI!";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretGTA)
        {

        	// Three messages, a choice echoed back, a plain 0.5 s WaitForSeconds, a status label,
        	// then an Idle, Typing, Idle, Typing sequence that shows hesitation before the
        	// corrected message.
        	yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Niko! Kuzenim!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Burada olduğuna inanamıyorum.", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Liberty City'e hoş geldiniz!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(WaitOnAnswer("niko mu?", "liberty city mi?", "bunlar GTA IV'ten.."));
			if (answer == 1)
			{
				text = "niko mu? bu tommy vercetti'nin ismi~";
			}
			else if (answer == 2)
			{
				text = "bekle, ne dedin? liberty city'mi?~";
			}
			else if (answer == 3)
			{
				text = "GTA IV'ten.~";
			}
			yield return StartCoroutine(dmb.WriteText(text));
			
			yield return new WaitForSeconds(.5f);
			dmb.ShowStatusLabel("kahretsin...");
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("Yani.. Vice City'ye hoş geldiniz!", ChatMessageType.OtherMessage));
        }
        else if (playerIcon == BuddyIconType.SecretNyanCat)
        {
			// Three prompts whose choices are ignored. Each WriteText after a prompt uses a fixed
			// line whatever answer holds. The achievement is awarded at the end.
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("hey! ikonu sevdim!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("bu şarkı nasıl devam ediyor?", ChatMessageType.OtherMessage));
			yield return StartCoroutine(WaitOnAnswer("na nan..", "nan nan..", "nan na.."));
			text = "nan nan na nan na nan na nan nan~";
			yield return StartCoroutine(dmb.WriteText(text));
			yield return StartCoroutine(WaitOnAnswer("nan na..", "na nan..", "nan nan.."));
			text = "nan nan na na nan nan na na nan~";
			yield return StartCoroutine(dmb.WriteText(text));
			yield return StartCoroutine(WaitOnAnswer("nan nan..", "nan na..", "na nan.."));
			text = "na nan na nan na nan na nan nan~";
			yield return StartCoroutine(dmb.WriteText(text));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("oh evet! doğru!", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("şarkı sözlerini tamamen unuttum :P", ChatMessageType.OtherMessage));
			SetBuddyIconAchievement(BuddyIconType.SecretNyanCat);
        }
		else
		{
		    // Catch-all for every other icon: generic hello, then one line about the icon. Listed
		    // icons get their own text. An icon matching none of them leaves text as string.Empty
		    // when it is sent.
		    yield return StartCoroutine(GenericResponseRunner());
		    
		    if (playerIcon == BuddyIconType.Blink182)
		    {
                text = "ikonunu sevdim, yanıp sönen 182 harika!";
            }
            else if (playerIcon == BuddyIconType.RedHotChiliPeppers)
            {
                text = "ikonunu sevdim, kırmızı biberler harika!";
            }
            else if (playerIcon == BuddyIconType.Eminem)
            {
                text = "ikonunu sevdim, eminem en iyisidir!";
            }
            else if (playerIcon == BuddyIconType.Avril)
            {
                text = "ikonunu sevdim, sk8r bois benim tatlım!";
            }
            else if (playerIcon == BuddyIconType.TheRing || playerIcon == BuddyIconType.DaysLater)
            {
                text = "ikonunu sevdim, bu film çok korkunçtu!";
            }
            else if (playerIcon == BuddyIconType.LordoftheRings || playerIcon == BuddyIconType.HarryPotter)
            {
                text = "ikonunu sevdim, bu tür filmleri seviyorum!";
            }
            else if (playerIcon == BuddyIconType.LogoWhite || playerIcon == BuddyIconType.LogoBlue || playerIcon == BuddyIconType.LogoGreen || playerIcon == BuddyIconType.LogoBlack)
            {
                text = "ikonunu sevdim, yaşlılar çok memnun olacak!";
            }
            else if (playerIcon == BuddyIconType.SecretIsaac)
            {
                text = "güzel ikon! ağlayan isaac";
            }
            else if (playerIcon == BuddyIconType.SecretBorderlands)
            {
                text = "güzel ikon! borderlands'ten";
            }
            else if (playerIcon == BuddyIconType.SecretBioshock)
            {
                // The only line in this chain that includes the player name, lower-cased.
                text = "coşkuya hoş geldiniz " + ChatValues.GetPlayerName().ToLower();
            }
            else if (playerIcon == BuddyIconType.SecretWalkingDead)
            {
                text = "güzel bir ikon! lee ve clem sonsuza kadar";
            }
            else if (playerIcon == BuddyIconType.SecretMushroom11)
            {
                text = "ikonunu seviyorum. 11 mantar müthiş!";
            }
            else if (playerIcon == BuddyIconType.SecretRadiohead)
            {
                text = "güzel bir radiohead ikonu! hail to the thief harika bir albüm";
            }
            else if (playerIcon == BuddyIconType.SecretNIN)
            {
                text = "nine inch nails ikonunu sevdim! with teeth müthiş bir albüm";
            }
            else if (playerIcon == BuddyIconType.SecretProdigy)
            {
                text = "prodigy ikonun güzelmiş! always outnumbered, never outgunned";
            }
            else if (playerIcon == BuddyIconType.SecretInterpol)
            {
                text = "interpol ikonunu seviyorum! benim favorilerimden biri";
            }
            else if (playerIcon == BuddyIconType.SecretStrokes)
            {
                text = "vay, güzel ikon! dokunuş dediğin böyle olur";
            }
            else if (playerIcon == BuddyIconType.SecretModestMouse)
            {
                text = "güzel bir modest mouse ikonu! the moon and antartica harika bir albüm";
            }
            else if (playerIcon == BuddyIconType.SecretArcadeFire) {
                text = "arcade fire ikonunu seviyorum!";
            }
            else if (playerIcon == BuddyIconType.SecretDaftPunk) {
                text = "güzel ikon! onların müziğini seviyorum";
            }
            
            // Shared by every case in the catch-all: one Idle and Typing pair, then the chosen
            // line.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
            yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		}
		
		// SecretIsaac has no branch of its own and goes through the catch-all above, so its
		// achievement is set here, after the chain. No other icon is tested at this point.
		if (playerIcon == BuddyIconType.SecretIsaac)
		{
			SetBuddyIconAchievement(BuddyIconType.SecretIsaac);
		}
    }

	/// <summary>
	/// The main chapter timeline, run as one coroutine. Most exchanges follow one pattern: the
	/// other user's message, a WaitOnAnswer prompt, the matching player line through WriteText,
	/// then a reply picked from the same answer. Choices needed later are copied into ChatValues as
	/// soon as they are made, before the next prompt overwrites answer. Buddy-list statuses and
	/// currentStatus change at fixed points so the list and the info panel follow the conversation.
	/// </summary>
	private IEnumerator ScriptRunner()
	{
		string text = string.Empty;
		
		// A 2 s pause with only the buddy list visible before the chat window opens.
		yield return new WaitForSeconds(2f);
		
		// The task bar, buddy list and chat window are switched together, so the chat replaces the
		// list on screen.
		TaskBarBehavior.Instance.SetState(TaskBarState.BuddyListChat);
		BuddyListBehavior.Instance.Hide();
		DisplayManagerBehavior.Instance.Show();
		
		// The sign-in notice is sent first. Then currentStatus and the OtherUsername row are both
		// set to Online, so the buddy list and the info panel agree from here on.
		yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignInText, ChatMessageType.OtherSignIn));
		currentStatus = BuddyStatus.Online;
		BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Online, null, false);
		// The greeting choice. BuddyIconReplyRunner's generic hello reads this answer, so no other
		// prompt may come between this line and that call.
		yield return StartCoroutine(WaitOnAnswer ("hey", "merhaba", "n'aber" ));
		if (answer == 1)
		{
			text = "emily! hey~";
		}
		else if (answer == 2)
		{
			text = "emily! merhaba~";
		}
		else if (answer == 3)
		{
			text = "emily! n'aber~";
		}
		
		yield return StartCoroutine(dmb.WriteText(text));
		// Yielded, so the whole icon conversation finishes before the chapter goes on.
		yield return StartCoroutine(BuddyIconReplyRunner());
		
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1f) }));
		yield return StartCoroutine(dmb.SendChatMessage("ee n'aber?", ChatMessageType.OtherMessage));
		// The player's line always ends by asking the same question back, so the reply below can
		// be shared.
		yield return StartCoroutine(WaitOnAnswer ("fena değil", "keyifler tavan!", "seninle konuşuyorum!" ));
		if (answer == 1)
		{
			text = "fena değil, sen ne yapıyorsun?~";
		}
		else if (answer == 2)
		{
			text = "keyifler tavan! sen ne yapıyorsun?~";
		}
		else if (answer == 3)
		{
			text = "seninle konuşuyorum! sen ne yapıyorsun?~";
		}
		yield return StartCoroutine(dmb.WriteText(text));
		
		// All three answers lead to the same reply text.
		if (answer == 1)
		{
			text = "hiçbir şey, sadece müzik dinliyorum =]";
		}
		else if (answer == 2)
		{
			text = "hiçbir şey, sadece müzik dinliyorum =]";
		}
		else if (answer == 3)
		{
			text = "hiçbir şey, sadece müzik dinliyorum =]";
		}
		
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2.5f) }));
		yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		
		// SecretEmily's branch in BuddyIconReplyRunner already raised this topic. For that icon
		// the question is skipped, the saved flag is set to false, and one short line is sent
		// instead.
		if (ChatValues.GetPlayerBuddyIcon() != BuddyIconType.SecretEmily)
		{
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
			yield return StartCoroutine(dmb.SendChatMessage("coldplay sever misin?", ChatMessageType.OtherMessage));
			// Three options: unsure, positive and negative. Only the negative third option has
			// lasting effects below.
			yield return StartCoroutine(WaitOnAnswer ("bilmiyorum ", "evet, kesinlikle", "çok boktan" ));
			if (answer == 1)
			{
				text = "dinlemiştim ama beğenmedim~";
			}
			else if (answer == 2)
			{
				text = "evet, kesinlikle, onların son albümü gerçekten çok iyi~";
			}
			else if (answer == 3)
			{
				text = "ha, bok gibi, bu tür müzikten nefret ediyorum~";
			}
			yield return StartCoroutine(dmb.WriteText(text));
			
			// The remember label is shown right after the player's line on this question, and
			// again after the promise question later on.
			dmb.ShowRememberLabel();
			
			// Answers 1 and 2 store false. Only answer 3 stores true and sets the dislikesColdplay
			// field used by the party replies, and it first plays an extra sequence ending in a
			// Deleting action. For any other value, Chapter1DislikesColdplay keeps whatever it
			// held before.
			if (answer == 1)
			{
				text = "onları kesinlikle dinlemelisin! gerçekten iyiler, sözleri benim infomda yazılı.";
				ChatValues.Chapter1DislikesColdplay = false;
			}
			else if (answer == 2)
			{
				text = "harika! onları sevmene memnun oldum, onlar benim favorim. şarkı sözleri benim infomda yazılı.";
				ChatValues.Chapter1DislikesColdplay = false;
			}
			else if (answer == 3)
			{
				text = "ah, benim favori grubum, şarkı sözleri benim infomda yazılı.";
				// Typing, a pause, then Deleting makes the other user seem to write something and
				// erase it before the shared waiting actions below.
				yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f), new WaitingAction(WaitingActionType.Typing, 2f), new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Deleting, 1f) }));
				dislikesColdplay = true;
				ChatValues.Chapter1DislikesColdplay = true;
			}
			
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f), new WaitingAction(WaitingActionType.Typing, 2f) }));
			yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		}
		else
		{
			ChatValues.Chapter1DislikesColdplay = false;
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			// SecretEmily path: a single short line after the flag is cleared, with no prompt.
			yield return StartCoroutine(dmb.SendChatMessage("coldplay aslında =p", ChatMessageType.OtherMessage));
		}
		
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		yield return StartCoroutine(dmb.SendChatMessage("bu gece travis'in partisine gidiyor musun?", ChatMessageType.OtherMessage));
		// The party question. Its answer is only used for the replies here and is not saved.
		yield return StartCoroutine(WaitOnAnswer ("belki, henüz karar vermedim", "uh, travis tam bir pislik", "gidip gitmemem sana bağlı" ));
		if (answer == 1)
		{
			text = "belki, henüz karar vermedim~";
		}
		else if (answer == 2)
		{
			text = "olabilir ama travis tam bir pislik~";
		}
		else if (answer == 3)
		{
			text = "gidip gitmemem sana bağlı ;]~";
		}
		// From here on WriteText is called with false as its second argument, unlike the
		// single-argument calls earlier in the chapter.
		yield return StartCoroutine(dmb.WriteText(text, false));
		// dislikesColdplay changes the reply for answers 1 and 3 only, and answer 2 always gets
		// the same line. Example: picking the third music option and then the first party option
		// gives the cooler reply.
		if (answer == 1)
		{
			if (dislikesColdplay == false)
			{
				text = "gitmelisin! sensiz eğlenceli olmaz.";
			}
			else
			{
				text = "oldukça büyük olmalı.";
			}
		}
		else if (answer == 2)
		{
			text = "evet, bu doğru, ama partileri hep eğlencelidir!";
		}
		else if (answer == 3)
		{
			if (dislikesColdplay == false)
			{
				text = "o zaman gitmelisin.";
			}
			else
			{
				text = "henüz karar vermedim.";
			}
		}
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1f) }));
		// Brad's row goes Online between two Typing actions, while the other user appears to be
		// typing. It passes true as the last argument, as the later Julie change does, while the
		// OtherUsername changes pass false.
		BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.BradUsername, BuddyStatus.Online, null, true);
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.5f) }));
		yield return StartCoroutine(dmb.SendChatMessage("okulu çılgın partiler yaparak bitiriyoruz.", ChatMessageType.OtherMessage));
		
		// Three reactions to the end of school, each echoed back and answered with its own reply.
		yield return StartCoroutine(WaitOnAnswer ("evet, bu yıl da uçtu gitti, üniversite geldi!", "bunun için okulun bitmesini bekleyemem", "asıl çılgın olan şey, bok kafalı travis" ));
		if (answer == 1)
		{
			text = "evet, bu yıl da uçtu gitti, üniversite geldi!~";
		}
		else if (answer == 2)
		{
			text = "bunun için okulun bitmesini bekleyemem~";
		}
		else if (answer == 3)
		{
			text = "asıl çılgın olan şey, bok kafalı travis~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		if (answer == 1)
		{
			text = "çok heyecanlıyım. bu okulu çoktan unuttum bile =p";
		}
		else if (answer == 2)
		{
			text = "öyle ama bu okul benim için bitti =p ";
		}
		else if (answer == 3)
		{
			text = "çok komikti! kahkahayı patlattım :p";
		}
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 3f) }));
		// This message sets up the Brad exchange on the stay-home path near the end.
		yield return StartCoroutine(dmb.SendChatMessage("matematik sınıfından brad'i tanıyor musun? bana mesaj atmaktan vazgeçmeyecek", ChatMessageType.OtherMessage));
		
		// The answer only picks the player's line and the reply below, and it is not saved.
		yield return StartCoroutine(WaitOnAnswer ("ne diyor?", "görmezden gel ", "bok kafalının teki!" ));
		if (answer == 1)
		{
			text = "ne diyor?~";
		}
		else if (answer == 2)
		{
			text = "görmezden gel~";
		}
		else if (answer == 3)
		{
			text = "bok kafalının teki!~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		if (answer == 1)
		{
			text = "konuşmak mı istiyor galiba, gerçekten dikkat etmedim :p";
		}
		else if (answer == 2)
		{
			text = "sürekli konuşmak istiyorsa senden elektrik almıştır :p";
		}
		else if (answer == 3)
		{
			text = "haha, çok komiksin! konuşmak isteyip durduğuna göre benden elektrik aldı :p";
		}
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		yield return StartCoroutine(dmb.SendChatMessage("oh adamım, mezuniyete sadece bir ay kaldı. eskidik artık!", ChatMessageType.OtherMessage));
		// Every option ends by asking which school the other user chose, so the two messages that
		// follow fit any answer.
		yield return StartCoroutine(WaitOnAnswer ("üniversite için çok heyecanlıyım", "keşke daha erken olsaydı", "bu biraz garipti" ));
		if (answer == 1)
		{
			text = "haha, evet üniversite için çok heyecanlıyım, sen bir okul seçtin mi?~";
		}
		else if (answer == 2)
		{
			text = "haha, evet, keşke daha erken olsaydı diyorum, sen bir okul seçtin mi?~";
		}
		else if (answer == 3)
		{
			text = "haha, bu biraz garipti, sen bir okul seçtin mi?~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 3f) }));
		yield return StartCoroutine(dmb.SendChatMessage("eh, ben istediğim bölüme giremedim. diğerlerinden birine gideceğim.", ChatMessageType.OtherMessage));
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.5f) }));
		yield return StartCoroutine(dmb.SendChatMessage("ama sorun değil! liseden iyidir. sen nereye gideceksin?", ChatMessageType.OtherMessage));
		
		// The school choice. The three options are engineering, art and business, in that order.
		yield return StartCoroutine(WaitOnAnswer ("mühendislik okulu", "sanat okulu", "işletme okulu"));
		if (answer == 1)
		{
			text = "mühendislik okulu, ne mühendisliği yapmak istiyorum emin değilim ama bunu hallederim :p~";
		}
		else if (answer == 2)
		{
			text = "sanat okulu, hangi branşı yapmak istiyorum emin değilim ama bunu hallederim :p~";
		}
		else if (answer == 3)
		{
			text = "işletme okulu, bir şirket kurmak istiyorum ama nereden başlayacağımı gerçekten bilmiyorum :p~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		// Stored as the raw answer value, so 1 means engineering, 2 art and 3 business, matching
		// the option order and the status labels below.
		ChatValues.Chapter1TypeOfSchool = answer;
		if (answer == 1)
		{
			dmb.ShowStatusLabel("mühendislik okuluna gitmeyi seçtin");
			text = "harika! her zaman çok zekiydin. eminim çok iyi şeyler yapacaksın!";
		} 
		else if (answer == 2)
		{
			dmb.ShowStatusLabel("sanat okuluna gitmeyi seçtin");
			text = "harika! sen gerçekten yeteneklisin. hangisini seçersen seç başarılı olacağından eminim =]";
		}
		else if (answer == 3)
		{
			dmb.ShowStatusLabel("işletme okuluna gitmeyi seçtin");
			text = "bu çılgınca! herkes bunu yapmak ister, gerçekten başarılı olacağına eminim.";
		}
		
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f), new WaitingAction(WaitingActionType.Typing, 2.5f) }));
		yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		// A longer sequence with a Deleting action in the middle plays before the question about
		// staying in touch, so the other user seems to rewrite the question.
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f), new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1f), new WaitingAction(WaitingActionType.Deleting, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
		yield return StartCoroutine(dmb.SendChatMessage("farklı okullara gidersek yine görüşür müyüz?", ChatMessageType.OtherMessage, 1f));
		
		// The promise question. Its answer is saved, and the third option leads to an extra
		// exchange.
		yield return StartCoroutine(WaitOnAnswer ("evet kesinlikle", "elimden geleni yapacağım", "söz veremem" ));
		if (answer == 1)
		{
			text = "kesinlikle! hiçbir şey beni seninle konuşmaktan alıkoyamaz, sen benim en iyi arkadaşlarımdan birisin~";
		}
		else if (answer == 2)
		{
			text = "elimden geleni yapacağım, hayatımda olmandan mutluyum, sen benim en iyi arkadaşlarımdan birisin~";
		}
		else if (answer == 3)
		{
			text = "bunun için söz veremem. bakalım ne olacak. üniversite başlayınca belki çok meşgul olacağım~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		dmb.ShowRememberLabel();
		
		// Stored before the follow-up prompt below reuses answer. Only the third option, which
		// declines to promise, stores false.
		ChatValues.Chapter1DidPromise = answer != 3;
		
		// Declining adds one extra exchange. Its answer is not saved, and all three options end by
		// calling the other user a close friend, so the message after this block fits either path.
		if (answer == 3)
		{
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f), new WaitingAction(WaitingActionType.Typing, 2f), new WaitingAction(WaitingActionType.Deleting, 0.5f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("tamam, seni hayatımda görmek hoşuma gidiyor. bunun değişmesini istemiyorum.", ChatMessageType.OtherMessage, 2));
			yield return StartCoroutine(WaitOnAnswer ("sana alıştım!", "iyi olacağına eminim", "ben de hayatımda olmandan mutluyum" ));
			if (answer == 1)
			{
				text = "sana alıştım! hayatının bir parçası olmak istiyorum :] sen benim en iyi arkadaşlarımdan birisin~";
			}
			else if (answer == 2)
			{
				text = "benim için sorun yok, emily :] sen benim en iyi arkadaşlarımdan birisin~";
			}
			else if (answer == 3)
			{
				text = "ben de senin hayatımda olmanı istiyorum, sen benim en iyi arkadaşlarımdan birisin~";
			}
			yield return StartCoroutine(dmb.WriteText(text, false));
		}
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		// Both promise paths meet here. The player name is lower-cased, as in the other places it
		// appears in messages.
		yield return StartCoroutine(dmb.SendChatMessage("sen de benimkilerden birisin " + ChatValues.GetPlayerName().ToLower() + " =]", ChatMessageType.OtherMessage));
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 0.5f) }));
		// JulieUsername goes Away with ChatValues.Script1JulieAway just before the other user says
		// Julie is on her way.
		BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.JulieUsername, BuddyStatus.Away, ChatValues.Script1JulieAway, true);
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		yield return StartCoroutine(dmb.SendChatMessage("vay, zaman nasılda geçmiş! julie buraya gelecekti onunla partiye gideceğiz.", ChatMessageType.OtherMessage));
		
		// The answer picks one of three replies that all end with the other user leaving for the
		// party, whatever was chosen.
		yield return StartCoroutine(WaitOnAnswer ("julie kim?", "bence de gidin!", "hemen gidiyor musun?" ));
		if (answer == 1)
		{
			text = "julie kim?~";
		}
		else if (answer == 2)
		{
			text = "bence de gidin!~";
		}
		else if (answer == 3)
		{
			text = "hemen gidiyor musun?~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		if (answer == 1)
		{
			text = "julie miller! bizim matematik sınıfında, travis ile partiye gidiyor";
		}
		else if (answer == 2)
		{
			text = "haha sağ ol, o zaman travis'in partisine gidiyoruz demektir.";
		}
		else if (answer == 3)
		{
			text = "evet, julie gelir gelmez. o zaman travis'in partisine gidiyoruz demektir";
		}
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 2f) }));
		yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
		yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
		yield return StartCoroutine(dmb.SendChatMessage("eğer sen de geleceksen acele etmelisin. seni orada görecek miyim?", ChatMessageType.OtherMessage));
		
		// The decisive party choice. It is saved right after the player's line and picks one of
		// two paths.
		yield return StartCoroutine(WaitOnAnswer ("kesinlikle!", "düşünmüyorum", "evde kalacağım" ));
		if (answer == 1)
		{
			text = "kesinlikle!~";
		}
		else if (answer == 2)
		{
			text = "düşünmüyorum~";
		}
		else if (answer == 3)
		{
			text = "evde kalacağım~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		// Only the first option counts as going to the party. The second and third both follow the
		// stay-home path.
		ChatValues.Chapter1WentToParty = answer == 1;
		if (answer == 1)
		{
			// Party path: a status label and three short messages, with no further prompt before
			// the goodbye.
			dmb.ShowStatusLabel("partiye katılmayı seçtiniz");
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("harika! gidip hazırlanıp julie'yi bekleyeceğim.", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("umarım brad mesajımı görünce bana mesaj atmayı bırakır :p", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("yakında görüşürüz!", ChatMessageType.OtherMessage));
		}
		else
		{
			// Stay-home path: an extra exchange about what to say to Brad, followed by thanks and
			// a goodbye message.
			dmb.ShowStatusLabel("partiye gitmemeyi seçtin");
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1f) }));
			yield return StartCoroutine(dmb.SendChatMessage("bu kötü oldu.", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("eğer buradaysan, brad'e ne diyeceğimi konusunda yardım edebilir misin?", ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2f) }));
			yield return StartCoroutine(dmb.SendChatMessage("ısrarla \"konuşmak istiyor\" ve ben ne diyeceğimi bilmiyorum.", ChatMessageType.OtherMessage));
			yield return StartCoroutine(WaitOnAnswer ("ona daha sonra konuşacağını söyle", "sadece istemediğini söyle", "bir bahane bul!" ));
			if (answer == 1)
			{
				text = "ona daha sonra konuşacağını söyle~";
			}
			else if (answer == 2)
			{
				text = "sadece istemediğini söyle~";
			}
			else if (answer == 3)
			{
				text = "bir bahane bul!~";
			}
			yield return StartCoroutine(dmb.WriteText(text, false));
			// secondaryText starts empty and is filled by the same answer chain as text. The
			// immediate reply and the later follow-up, sent after an Idle of 4, therefore stay
			// paired.
			string secondaryText = string.Empty;
			if (answer == 1)
			{
				text = "oh, bu iyi fikir!";
				secondaryText = "tamam dedi! tavsiyen için teşekkürler =]";
			}
			else if (answer == 2)
			{
				text = "tamam, umarım üzülmez.";
				secondaryText = "tamam dedi, tavsiyen için teşekkürler =]";
			}
			else if (answer == 3)
			{
				text = "iyi fikir! hemen söyleyeceğim";
				secondaryText = "daha sonra konuşabileceğimizi söyledi, tavsiyen için teşekkürler =]";
			}
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage(text, ChatMessageType.OtherMessage));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 4f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage(secondaryText, ChatMessageType.OtherMessage));
			// This thanks prompt's answer only picks the player's line below.
			yield return StartCoroutine(WaitOnAnswer ("sorun yok", "her zaman!", "rica ederim" ));
			if (answer == 1)
			{
				text = "sorun yok~";
			}
			else if (answer == 2)
			{
				text = "her zaman!~";
			}
			else if (answer == 3)
			{
				text = "rica ederim~";
			}
			yield return StartCoroutine(dmb.WriteText(text, false));
			yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
			yield return StartCoroutine(dmb.SendChatMessage("parti için hazırlanacağım, pazartesi okulda görüşürüz!", ChatMessageType.OtherMessage));
		}
		// Both party paths meet here for the goodbye prompt.
		yield return StartCoroutine(WaitOnAnswer ("görüşürüz", "sonra görüşürüz", "güle güle" ));
		if (answer == 1)
		{
			text = "görüşürüz~";
		}
		else if (answer == 2)
		{
			text = "sonra görüşürüz~";
		}
		else if (answer == 3)
		{
			text = "güle güle~";
		}
		yield return StartCoroutine(dmb.WriteText(text, false));
		// The away notice goes out right after the player's goodbye. Then currentStatus and the
		// OtherUsername row become Away, so the info panel shows Away if it is opened during the
		// last pause.
		yield return StartCoroutine(dmb.SendChatMessage(ChatValues.AwayText, ChatMessageType.OtherAway, 2f));
		currentStatus = BuddyStatus.Away;
		BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Away, null, false);
		
        // Level 1 and the chapter-one completion achievement are recorded before the 2.5 s pause,
        // so both are set before the menu scene starts loading.
        ChatValues.SetCurrentLevel(1);
		
		SetCompletionAchievement(1);
		yield return new WaitForSeconds(2.5f);
		// Loads the menu scene as the last step of ScriptRunner.
		LoadingScreenBehavior.Instance.LoadMenuScene(false);
	}
	
	#region implemented abstract members of BaseScriptBehavior
	
	/// <summary>
	/// Called for a reply button press. The button index is stored in answer, and this class reads
	/// answer right after each WaitOnAnswer, treating 1, 2 and 3 as the first, second and third
	/// option.
	/// </summary>
	public override void DidPressTextButton (int index)
	{
		answer = index;
	}

	public override void DidPressInfoButton ()
	{
		// Shows the info panel for the other user with the fixed info text and black color. It
		// uses currentStatus, so the panel matches the status ScriptRunner last gave that row.
		BuddyInfoBehavior.Instance.SetUp(ChatValues.OtherUsername, ChatValues.Script1BuddyInfo, Color.black, currentStatus);
		BuddyInfoBehavior.Instance.Show();
	}
	
	#endregion
}
