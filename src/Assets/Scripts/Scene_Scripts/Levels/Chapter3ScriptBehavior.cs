/*
 * Plays the third chapter's scripted chat. The buddy list is filled first. Then ScriptRunner runs
 * as one long coroutine that alternates timed typing indicators and incoming lines from the
 * ChatValues.OtherUsername buddy with three-way player choices. Each choice arrives through
 * DidPressTextButton, which writes the inherited answer field that the branches read right after
 * each WaitOnAnswer. Flags saved earlier in ChatValues (school type, activity, question type,
 * party attendance, a promise) pick wording and whole branches, and this chapter's outcomes are
 * written back to ChatValues before the menu scene loads. currentStatus mirrors the other buddy's
 * list status so the info panel can show it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The four overrides split the work: SetUpBuddyList fills the list, PlayScript prepares the screen
/// and starts ScriptRunner, DidPressTextButton feeds choices into it, and DidPressInfoButton reads
/// the status it keeps.
/// </summary>
public class Chapter3ScriptBehavior : BaseScriptBehavior {

    /// <summary>
    /// Status that DidPressInfoButton shows for the other buddy. ScriptRunner sets it to Online at
    /// sign-in and to Away at the end. Before sign-in it holds BuddyStatus's default value, so the
    /// info panel should be opened only after the chat has started if it must match the list row.
    /// </summary>
    BuddyStatus currentStatus;

    /// <summary>
    /// Adds the rows in call order. Each Away row passes an away message as a fifth argument, and
    /// the Offline and Online rows pass none. The info text and colour of each named row come from
    /// ChatValues or fixed RGB triples.
    /// </summary>
    public override void SetUpBuddyList()
    {
        BuddyListBehavior list = BuddyListBehavior.Instance;
        // The other buddy starts Offline, and ScriptRunner flips it to Online at sign-in. Its info
        // text and RGB triple must stay identical to the ones DidPressInfoButton passes, or the
        // info panel would disagree with this row.
        list.AddBuddyRow(ChatValues.OtherUsername, ChatValues.Script3BuddyInfo, 
            ChatValues.ColorFromRGB(13, 27, 50), BuddyStatus.Offline);
        list.AddBuddyRow(ChatValues.EmmaUsername, ChatValues.Script3EmmaInfo, 
            ChatValues.ColorFromRGB(182, 255, 255), BuddyStatus.Away, ChatValues.Script3EmmaAway);
        // The MikeUsername row is the only named row added as Online, and nothing in this class
        // changes it later.
        list.AddBuddyRow(ChatValues.MikeUsername, ChatValues.Script3MikeInfo, 
            ChatValues.ColorFromRGB(43, 43, 43), BuddyStatus.Online);
        list.AddBuddyRow(ChatValues.JulieUsername, ChatValues.Script3JulieInfo, 
            ChatValues.ColorFromRGB(17, 4, 43), BuddyStatus.Away, ChatValues.Script3JulieAway);
        // BradUsername starts Away here, and ScriptRunner switches it to Online partway through
        // the chat. JulieUsername and TravisUsername follow the same pattern later.
        list.AddBuddyRow(ChatValues.BradUsername, ChatValues.Script3BradInfo, 
            ChatValues.ColorFromRGB(24, 24, 24), BuddyStatus.Away, ChatValues.Script3BradAway);
        list.AddBuddyRow(ChatValues.TravisUsername, ChatValues.Script3TravisInfo, 
            ChatValues.ColorFromRGB(255, 249, 171), BuddyStatus.Away, ChatValues.Script3TravisAway);
        
        // These rows take only a name, with no status, info text or colour, and no step in this
        // class changes them afterwards.
        list.AddOfflineOnlyBuddyRow("DiscoDodger");
        list.AddOfflineOnlyBuddyRow("Grmrck1987");
        list.AddOfflineOnlyBuddyRow("VaultDweller");
        list.AddOfflineOnlyBuddyRow("SeaMinusSun");
        list.AddOfflineOnlyBuddyRow("DahGunGeon");
    }

    /// <summary>
    /// The order matters. The task bar state, the visible buddy list and both icons are set before
    /// ScriptRunner starts, because its first step waits two seconds with the list on screen before
    /// switching to the chat view.
    /// </summary>
    public override void PlayScript() 
    {
        TaskBarBehavior.Instance.SetState( TaskBarState.BuddyList );

        BuddyListBehavior.Instance.Show();
        // The player's icon comes from ChatValues, and the other side always uses
        // BuddyIconType.EmilyMuse in this chapter.
        DisplayManagerBehavior.Instance.SetBuddyIcons(ChatValues.GetPlayerBuddyIcon(), BuddyIconType.EmilyMuse);
        
        StartCoroutine(ScriptRunner());
    }

    /// <summary>
    /// Each `yield return StartCoroutine(...)` suspends this coroutine until the nested one
    /// finishes, so prompts, indicators and messages play strictly in sequence. The pattern repeats
    /// throughout: ShowWaitingActions plays the listed idle, typing or deleting phases with their
    /// durations, SendChatMessage posts the other side's line, WaitOnAnswer offers three button
    /// labels, and WriteText types the player's reply. Every typed player line ends in '~', and no
    /// incoming line does.
    /// </summary>
    IEnumerator ScriptRunner()
    {
        // Reused for every player reply and for many incoming lines. If answer holds a value other
        // than 1, 2 or 3, the if-chains below leave it unchanged, and the previous text is sent
        // again.
        string typeString = string.Empty;
        
        // Two seconds of scaled time (WaitForSeconds follows Time.timeScale) with the buddy list
        // still visible, before the chat window replaces it.
        yield return new WaitForSeconds(2.0f);
        TaskBarBehavior.Instance.SetState(TaskBarState.BuddyListChat);
        
        // start chatting, begin.
        BuddyListBehavior.Instance.Hide();        
        // The chat window must be shown before the first SendChatMessage, so the sign-in notice is
        // visible when it posts.
        DisplayManagerBehavior.Instance.Show();

        // emily signs on first, chat starts
        yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignInText, ChatMessageType.OtherSignIn, 0.0f));
        currentStatus = BuddyStatus.Online;
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Online, null, false);

        yield return new WaitForSeconds(1.0f);

        // Only a typing phase, with no idle gap, precedes the greeting, so the first message
        // follows sign-in quickly.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));

        // The player's name is lowercased to match the chat's all-lowercase lines. The same is
        // done wherever the name appears later.
        yield return StartCoroutine(dmb.SendChatMessage("hey " + ChatValues.GetPlayerName().ToLower() + "!", ChatMessageType.OtherMessage, 0.0f));

        // question 1
        yield return StartCoroutine(WaitOnAnswer("merhaba", "emily! hey!", "ne haber?"));
        // answer holds the index last passed to DidPressTextButton. Each button label is a short
        // form, and the line actually typed is the longer string chosen here.
        if(answer == 1)
            typeString = "merhaba~";
        else if(answer == 2)
            typeString = "emily! hey!~";
        else if(answer == 3)
            typeString = "ne haber?~";
        // This is the only WriteText call that passes true as its second argument. Every later
        // reply passes false.
        yield return StartCoroutine(dmb.WriteText(typeString, true));

        // Only the third opener gets an extra reply and pause before the follow-up that all three
        // choices share.
        if(answer == 3)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.0f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("haha,", ChatMessageType.OtherMessage, 0.0f));
        }

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("hayat nasıl gidiyor? bir süredir konuşmuyorduk.", ChatMessageType.OtherMessage, 0.0f));

        // question 2
        yield return StartCoroutine(WaitOnAnswer("güzel", "çok sıkıcı", "eh işte"));
        // All three replies end with the same question back, so the single incoming line that
        // follows fits any choice.
        if(answer == 1)
            typeString = "güzel. senin ki nasıl?~";
        else if(answer == 2)
            typeString = "çok sıkıcı. senin ki nasıl?~";
        else if(answer == 3)
            typeString = "eh işte. senin ki nasıl?~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("fena değil. bu hafta sonu planın var mı?", ChatMessageType.OtherMessage, 0.0f));

        // question 3
        yield return StartCoroutine(WaitOnAnswer("takılıyorum", "partiye gidiyorum", "gösteriye gidiyorum"));
        // The button labels name the plan briefly, and the typed line expands each one into a full
        // sentence.
        if(answer == 1)
            typeString = "emma ile takılıyorum.~";
        else if(answer == 2)
            typeString = "emma ile gizli bir depo partisine gidiyorum.~";
        else if(answer == 3)
            typeString = "emma ile bir gösteriye gidiyorum.~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 0.5f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("kulağa eğlenceli geliyor!", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("emma kim?", ChatMessageType.OtherMessage, 0.0f));

        // question 4
        yield return StartCoroutine(WaitOnAnswer("bir arkadaş", "sadece bir kız", "sevdiğim bir kız "));
        // Choice 3 both changes the typed reply and sets playerLikesEmma just below, which later
        // alters question 6 in the second-question branch.
        if(answer == 1)
            typeString = "bir arkadaş~";
        else if(answer == 2)
            typeString = "o sadece bir kız~";
        else if(answer == 3)
            typeString = "benim her şeyim olan bir kız~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // Captured now because answer is overwritten by the next WaitOnAnswer. The second branch
        // of question 6 reads this value to pick the wording of its question and which of its two
        // answer sets is offered.
        bool playerLikesEmma = (answer == 3);
        // Only choice 3 gets a different interjection. Either word is prefixed to the same
        // sentence sent after the pause.
        if(answer == 3)
            typeString = "vay vay!";
        else
            typeString = "harika.";
        
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 0.5f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));
        yield return StartCoroutine(dmb.SendChatMessage(typeString + " daha önce onun hakkında konuşmamıştık.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
        }));

        // BradUsername comes online in the middle of the conversation. Unlike the changes to the
        // other buddy's own row, this call passes true as its last argument.
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.BradUsername, BuddyStatus.Online, null, true);

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 0.5f),
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("siz ikiniz nasıl tanıştınız?", ChatMessageType.OtherMessage, 0.0f));

        // Built before question 5, whose first choice splices playerMajor into the reply. Each
        // fragment starts with a space because it is appended directly after a word. An unmatched
        // Chapter1TypeOfSchool leaves it empty. Example: type 2 with choice 1 gives "aynı
        // sınıftaydık o da sanat bölümünde benim gibi öğrenci~".
        string playerMajor = string.Empty;
        int typeOfSchool = ChatValues.Chapter1TypeOfSchool;
        if(typeOfSchool == 1)
            playerMajor = " mühendislik bölümünde";
        else if(typeOfSchool == 2)
            playerMajor = " sanat bölümünde";
        else if(typeOfSchool == 3)
            playerMajor = " bölümünde";
        
        // Same scheme, driven by Chapter2TypeOfActivity, and read only by choice 3 of question 5.
        // Example: activity 3 with choice 3 gives "arkadaşım mike bizi tanıştırmıştı bir sınıf
        // projesinde geçen yıl~".
        string lastYearActivity = string.Empty;
        int typeOfActivity = ChatValues.Chapter2TypeOfActivity;
        if(typeOfActivity == 1)
            lastYearActivity = " yurtta";
        else if(typeOfActivity == 2)
            lastYearActivity = " partilerden birinde";
        else if(typeOfActivity == 3)
            lastYearActivity = " bir sınıf projesinde";

        // question 5
        yield return StartCoroutine(WaitOnAnswer(" sınıfta", " partide", "mike tanıştırdı "));
        // Choice 2 uses neither saved fragment. Choices 1 and 3 read the strings built above, so
        // changing those fragments changes only these two replies.
        if(answer == 1)
            typeString = "aynı sınıftaydık o da" + playerMajor + " benim gibi öğrenci~";
        else if(answer == 2)
            typeString = "bir partide miydi? gerçekten hatırlamıyorum~";
        else if(answer == 3) 
            typeString = "arkadaşım mike bizi tanıştırmıştı" + lastYearActivity + " geçen yıl~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // Chapter2TypeOfQuestion picks which of three follow-up questions is asked as question 6.
        // A value outside 1 to 3 skips question 6 entirely and goes straight to the remember
        // label.
        int emilysQuestion = ChatValues.Chapter2TypeOfQuestion;
        if(emilysQuestion == 1)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("peki nasıl biri?", ChatMessageType.OtherMessage, 0.0f));

            // question 6
            yield return StartCoroutine(WaitOnAnswer("tatlı", "komik", "seksi"));
            // None of the question 6 answers in any branch is stored. They only change the typed
            // text.
            if(answer == 1)
                typeString = "çok tatlı biri~";
            else if(answer == 2)
                typeString = "çok komik, beni güldürüyor~";
            else if(answer == 3)
                typeString = "dürüst olmak gerekirse, çok seksi~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));
        }
        else if(emilysQuestion == 2)
        {
            // playerLikesEmma, from choice 3 of question 4, picks the verb in this question and
            // which three-choice set follows.
            typeString = (playerLikesEmma)? "aşık mısın" : "sevgi duyuyor musun";

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("peki sen " + typeString + " ona?", ChatMessageType.OtherMessage, 0.0f));

            // question 6
            if(playerLikesEmma)
            {
                yield return StartCoroutine(WaitOnAnswer("kesinlikle evet", "buna aşk diyemem", "kesinlikle hayır"));
                // This set is offered only when playerLikesEmma is true. The labels in the else
                // branch differ, so the two sets must be edited separately.
                if(answer == 1)
                    typeString = "kesinlikle evet, tanıştığımızdan beri ona sırılsıklam aşığım.~";
                else if(answer == 2)
                    typeString = "buna aşk diyemem, ama onu çok önemsiyorum.~";
                else if(answer == 3)
                    typeString = "kesinlikle hayır, böyle bir kelimeyi kullanmak için henüz çok erken.~";
                yield return StartCoroutine(dmb.WriteText(typeString, false));
            }
            else
            {
                yield return StartCoroutine(WaitOnAnswer("evet kesinlikle", "bilemiyorum ", "hayır, pek sayılmaz"));
                if(answer == 1)
                    typeString = "evet kesinlikle, bir süredir ona aşığım.~";
                else if(answer == 2)
                    typeString = "bilemiyorum, olabilir mi?~";
                else if(answer == 3)
                    typeString = "hayır, pek sayılmaz. o sadece iyi bir arkadaş.~";
                yield return StartCoroutine(dmb.WriteText(typeString, false));
            }
        }

        else if(emilysQuestion == 3)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("o senin en iyi arkadaşın mı?", ChatMessageType.OtherMessage, 0.0f));

            // question 6
            yield return StartCoroutine(WaitOnAnswer("elbette ", "bilemiyorum ", "pek sayılmaz"));
            if(answer == 1)
                typeString = "elbette, benim hakkımda herkesten daha çok şey biliyor.~";
            else if(answer == 2)
                typeString = "bilemiyorum, hangi arkadaşımı çağıracağımdan emin değilim.~";
            else if(answer == 3)
                typeString = "pek sayılmaz, yakınız ama merak ediyorum.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));
        }

        // Shown after question 6 whichever branch ran, including the case where none did.
        dmb.ShowRememberLabel();

        // Two waiting sequences run back to back. Together they play as one longer pause: idle,
        // typing, idle, idle, typing.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 0.5f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
        }));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 0.5f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("vay " + ChatValues.GetPlayerName().ToLower() + " işler gerçekten iyi gidiyor desene.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
        }));

        // The next prompt offers the player three ways to ask back. Each choice decides both which
        // reply is posted and how the breakup news is worded after it.
        yield return StartCoroutine(dmb.SendChatMessage("bu harika.", ChatMessageType.OtherMessage, 0.0f));

        // Travis or Brad?
        string boyfriendsName = ChatValues.Chapter1WentToParty ? "brad" : "travis";

        // question 9
        yield return StartCoroutine(WaitOnAnswer("nasıl gidiyor?", "bu gece ne yapıyorsun?", "bu hafta sonu için planın var mı?"));
        // All three typed lines repeat the button label. Only the trailing '~' and, for choice 1,
        // a longer wording are added.
        if(answer == 1)
            typeString = "hayat nasıl gidiyor?~";
        else if(answer == 2)
            typeString = "bu gece ne yapıyorsun?~";
        else if(answer == 3)
            typeString = "bu hafta sonu için planın var mı?~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // boyfriendsName is "brad" when Chapter1WentToParty is true and "travis" otherwise. The
        // same flag later picks the memory branch, and the name is spliced into several lines.
        // Choices 2 and 3 already name him here, and choice 1 does not.
        if(answer == 1)
            typeString = "her şey berbat.";
        else if(answer == 2)
            typeString = "bu gece mi? aslında ben ve " + boyfriendsName + " ile bir partiye gitmemiz gerekiyordu ama öyle bir şey olmayacak.";
        else if(answer == 3)
            typeString = "aslında " + boyfriendsName + " ile bir gösteriye gitmemiz gerekiyordu ama öyle bir şey olmayacak.";

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
            new WaitingAction(WaitingActionType.Typing, 0.5f),
       }));

        yield return StartCoroutine(dmb.SendChatMessage(typeString, ChatMessageType.OtherMessage, 0.0f));

        // For choice 1 the breakup sentence names boyfriendsName itself, because the short reply
        // before it did not. For choices 2 and 3 the previous message already named him, so only
        // the fragment with a leading space is sent.
        if(answer == 1)
            typeString = "ben ve " + boyfriendsName + " geçen hafta ayrıldık.";
        else 
            typeString = " geçen hafta ayrıldık. ";

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
          }));

        // JulieUsername comes online during this pause, before the breakup line posts, again with
        // true as the last argument.
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.JulieUsername, BuddyStatus.Online, null, true);

        // This is the only incoming chat line with a nonzero third argument (0.5). The closing
        // away message uses 1.0.
        yield return StartCoroutine(dmb.SendChatMessage(typeString, ChatMessageType.OtherMessage, 0.5f));

        // question 10
        yield return StartCoroutine(WaitOnAnswer("çok üzüldüm", "duymamıştım", "kurtulmuşsun"));
        if(answer == 1)
            typeString = "emily, çok üzüldüm. peki sen nasılsın?~";
        else if(answer == 2)
            typeString = "emily, duymamıştım. peki sen nasılsın?~";
        else if(answer == 3)
            typeString = "kurtulmuşsun, sen daha iyisini hak ediyorsun~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // Choices 1 and 2 share one reply, and only choice 3 gets a thank-you.
        if(answer == 1 || answer == 2)
            typeString = "iyiyim. o zamandan beri çok garip hissediyorum.";
        else if(answer == 3)
            typeString = "teşekkürler. o zamandan beri çok garip hissediyorum.";

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage(typeString, ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("biz aynı arkadaş grubundaydık, bu yüzden işler biraz karıştı.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 1.5f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("kendimi gerçekten yalnız hissediyorum", ChatMessageType.OtherMessage, 0.0f));

        // question 11
        yield return StartCoroutine(WaitOnAnswer("anlıyorum ", "senin için buradayım", "insanlar çok aptal "));
        if(answer == 1)
            typeString = "nasıl hissettiğini çok iyi anlıyorum~";
        else if(answer == 2)
            typeString = "senin için buradayım biliyorsun~";
        else if(answer == 3)
            typeString = "insanlar çok aptal olabiliyorlar~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // Each choice gets its own incoming line, but choices 2 and 3 share the second sentence.
        if(answer == 1)
            typeString = "gerçekten korkunç bir şey. terk edilmiş gibi hissediyorum. burada hiç arkadaşım yok.";
        else if(answer == 2)
            typeString = "biliyorum teşekkür ederim. kendimi gerçekten terk edilmiş gibi hissediyorum.";
        else if(answer == 3)
            typeString = "canım çok acıyor. kendimi gerçekten terk edilmiş gibi hissediyorum.";

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage(typeString, ChatMessageType.OtherMessage, 0.0f));

        // question 12
        string choseText = string.Empty;
        yield return StartCoroutine(WaitOnAnswer("neden ayrıldınız?", "boktan biriydi", "dersler nasıl?"));
        // choseText is declared once and reused for every later status label. Each choice's text
        // summarises the topic picked, and ShowStatusLabel displays it only after the reply has
        // been typed.
        if(answer == 1)
        {
            typeString = "neden ayrıldınız?~";
            choseText = "ayrılma konusunu sormayı seçtin";
        }
        else if(answer == 2)
        {
            typeString = "boktan biriydi zaten.~";
            choseText = "arkadaşlarından bahsetmeyi seçtin";
        }
        else if(answer == 3)
        {
            typeString = "dersler nasıl?~";
            choseText = "konuyu değiştirmeyi seçtin";
        }
        yield return StartCoroutine(dmb.WriteText(typeString, false));
        dmb.ShowStatusLabel(choseText);

        // Each branch plays three incoming lines. The last waiting sequence in each includes a
        // Deleting phase before its final line.
        if(answer == 1)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
                new WaitingAction(WaitingActionType.Idle, 1.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("birbirimizden uzaklaştık sanki", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            // boyfriendsName is inserted mid-sentence here and again in the friends branch below.
            yield return StartCoroutine(dmb.SendChatMessage("öyle hissediyorum " + 
                boyfriendsName + " yaz boyunca çok değişti.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Deleting, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("ve döndüğümüzde her şey farklıydı.", ChatMessageType.OtherMessage, 0.0f));
        }
        else if(answer == 2)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
                new WaitingAction(WaitingActionType.Idle, 1.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("evet, sanırım, ama o benim tek arkadaşımdı.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("ve gruptakilerin arkadaş olarak devam etmeyi tercih ettikleri kişi de " + 
                boyfriendsName + ".", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Deleting, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("neyi yanlış yaptım acaba?", ChatMessageType.OtherMessage, 0.0f));
        }
        else if(answer == 3)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
                new WaitingAction(WaitingActionType.Idle, 1.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("derslerim? sanırım onlarda iyi.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("iyi" + boyfriendsName + " sınıflarımdan birinde", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Deleting, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("bu şimdi berbat olacak.", ChatMessageType.OtherMessage, 0.0f));
        }

        // All three topic branches rejoin here for the shared line before question 13.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 1.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("adamım, şimdi ağlamaya başlayacağım.", ChatMessageType.OtherMessage, 0.0f));

        // answer still holds the question 12 choice, because no prompt has run since. Choice 2,
        // the friends topic, switches both fragments to plural forms. concatination supplies the
        // third button label and the start of its reply. Example: answer 2 gives the label " onlar
        // buna değmez".
        string concatination = (answer == 2) ? " onlar" : "o"; 
        // Read only by replies 1 and 2 of question 13. Like concatination, its plural form starts
        // with a space and its singular form does not.
        string pronoun = (answer == 2) ? " onların" : "onun";

        // question 13
        yield return StartCoroutine(WaitOnAnswer("lütfen ağlama", "çok üzgünüm", concatination + " buna değmez"));
        if(answer == 1)
            typeString = "lütfen ağlama. bu " + pronoun + " onun kaybı, sen harika bir insansın.~";
        else if(answer == 2)
            typeString = "çok üzgünüm. ama bu" + pronoun + " onun kaybı, sen harika bir insansın.~";
        else if(answer == 3)
            typeString = concatination + " buna değmez. sen harika bir insansın.~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
       }));

        yield return StartCoroutine(dmb.SendChatMessage("teşekkürler. bir pislik gibi davrandığım için özür dilerim.", ChatMessageType.OtherMessage, 0.0f));

        // question 14
        yield return StartCoroutine(WaitOnAnswer("öyle biri değilsin", "her zaman senin için burada olacağım", "seni önemsiyorum"));
        // Choices 2 and 3 both begin their reply with the same reassurance before differing.
        if(answer == 1)
            typeString = "öyle biri değilsin. sadece üzgünsün hepsi bu.~";
        else if(answer == 2)
            typeString = "sorun değil, ben her zaman senin yanında olacağım.~";
        else if(answer == 3)
            typeString = "sorun değil, seni önemsediğimi biliyorsun.~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // Second remember label, shown after question 14 on every path.
        dmb.ShowRememberLabel();

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("teşekkür ederim, seninle bu konuda sohbet edebilmek güzel.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("henüz hava almaya bile fırsat bulamadım.", ChatMessageType.OtherMessage, 0.0f));

        // question 15
        yield return StartCoroutine(WaitOnAnswer("elbette.", "sorun yok", "senin de aynısını yapacağını biliyorum"));
        if(answer == 1)
            typeString = "elbette.~";
        else if(answer == 2)
            typeString = "hiç sorun yok.~";
        else if(answer == 3)
            typeString = "benim için aynısını yapardın biliyorum.~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // This sequence includes a Deleting phase between the typing phases, so the indicator
        // shows a rewrite before the message posts.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
            new WaitingAction(WaitingActionType.Deleting, 0.5f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("sana bir şey sormak istiyorum ama benden nefret edersin diye korkuyorum.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
            new WaitingAction(WaitingActionType.Deleting, 0.5f),
            new WaitingAction(WaitingActionType.Typing, 0.5f),
            new WaitingAction(WaitingActionType.Idle, 0.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("benden nefret etmeyeceğine söz verir misin?", ChatMessageType.OtherMessage, 0.0f));

        // question 16
        yield return StartCoroutine(WaitOnAnswer("söz veriyorum ", "senden asla nefret edemem", "sadece soruyu sor"));
        // None of the three replies changes what follows. The next branch depends only on
        // Chapter1WentToParty.
        if(answer == 1)
            typeString = "söz veriyorum, nedir?~";
        else if(answer == 2)
            typeString = "senden asla nefret edemem.~";
        else if(answer == 3)
            typeString = "sadece soruyu sor.~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // Chapter1WentToParty, the same flag that chose boyfriendsName, also picks which shared
        // memory is brought up. Both branches end with a remember label and two more three-way
        // replies that are not stored.
        if(ChatValues.Chapter1WentToParty)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("travis'in mezuniyet partisinde.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("canımız sıkıldı ve yürüyüşe gitmiştik hatırlıyor musun?", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("oyun alanında biraz durmuştuk.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("ve öylece yatıp yıldızlara bakmıştık.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
                new WaitingAction(WaitingActionType.Deleting, 1.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("neden beni öpmemiştin?", ChatMessageType.OtherMessage, 0.0f));

            // question 21
            yield return StartCoroutine(WaitOnAnswer("bilemiyorum ", "işleri berbat etmek istemedim", "böyle hissettiğini bilmiyordum"));
            if(answer == 1)
                typeString = "bilmiyorum.~";
            else if(answer == 2)
                typeString = "işleri berbat etmek istemedim.~";
            else if(answer == 3)
                typeString = "böyle hissettiğini bilmiyordum.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));

            // Third remember label on the party path, placed right after question 21.
            dmb.ShowRememberLabel();

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("yapsaydın her şeyin nasıl olacağını hep merak etmişimdir.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
                new WaitingAction(WaitingActionType.Deleting, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("sanırım biraz aptalcaydı.", ChatMessageType.OtherMessage, 0.0f));

            // question 22
            yield return StartCoroutine(WaitOnAnswer("ben de merak ettim", "keşke seni öpseydim", "bana söylemeliydin"));
            if(answer == 1)
                typeString = "ben de merak ettim.~";
            else if(answer == 2)
                typeString = "keşke seni öpseydim.~";
            else if(answer == 3)
                typeString = "bana söylemeliydin.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));
        }
        else
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("travis'in birinci sınıf partisini hatırlıyor musun?", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("konuştuğumuzda hep aklıma gelir.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
                new WaitingAction(WaitingActionType.Deleting, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("neden gitmek istemedin?", ChatMessageType.OtherMessage, 0.0f));

            // question 17
            yield return StartCoroutine(WaitOnAnswer("travis'i hiç sevmedim", "gereksiz olacağını düşündüm", "lise partilerinden hep nefret ettim"));
            if(answer == 1)
                typeString = "travis'i hiç sevmedim.~";
            else if(answer == 2)
                typeString = "gereksiz olacağını düşündüm.~";
            else if(answer == 3)
                typeString = "lise partilerinden hep nefret ettim.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));

            // Third remember label on the other path, mirroring the party branch.
            dmb.ShowRememberLabel();

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("gerçekten gelmeni isterdim. julie'den kurtulma planım vardı.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("gelseydin her şeyin nasıl olacağını hep merak etmişimdir.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
                new WaitingAction(WaitingActionType.Deleting, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("sanırım biraz aptalcaydı.", ChatMessageType.OtherMessage, 0.0f));

            // question 18
            yield return StartCoroutine(WaitOnAnswer("ben de merak ettim", "gelmediğime pişmanım", "bunu bana söylemeliydin"));
            if(answer == 1)
                typeString = "ben de merak ettim.~";
            else if(answer == 2)
                typeString = "gelmediğime pişmanım.~";
            else if(answer == 3)
                typeString = "bunu bana söylemeliydin.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));
        }

        // Both memory branches rejoin here for the visit proposal.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 1.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("hey! bir fikrim var.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("bu hafta sonu belki seni ziyarete gelebilirim.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));

        // TravisUsername comes online between two typing sequences of the proposal. It is the
        // third buddy switched to Online during this chapter.
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.TravisUsername, BuddyStatus.Online, null, true);

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Typing, 1.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("bu ara biraz okuldan uzaklaşsam iyi olacak.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 2.0f),
            new WaitingAction(WaitingActionType.Typing, 2.0f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("hep birbirimizi ziyaret edeceğimizi söylerdik.", ChatMessageType.OtherMessage, 0.0f));

        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 1.5f),
        }));

        yield return StartCoroutine(dmb.SendChatMessage("ne düşünüyorsun?", ChatMessageType.OtherMessage, 0.0f));

        // question 19
        yield return StartCoroutine(WaitOnAnswer("lütfen gel", "arkadaş olarak", "iyi bir fikir değil"));
        // Choice 3 sets no choseText, so the ShowStatusLabel call below is skipped for it. Without
        // that guard it would repeat the label left over from question 12.
        if(answer == 1)
        {
            typeString = "lütfen gel! seni görmek isterim!~";
            choseText = "emily tarafından ziyaret edilmeyi seçtiniz";
        }
        else if(answer == 2)
        {
            typeString = "arkadaş olarak elbette gelebilirsin~";
            choseText = "sınır koymayı seçtiniz";
        }
        else if(answer == 3)
            typeString = "bu iyi bir fikir değil diye düşünüyorum~";
        yield return StartCoroutine(dmb.WriteText(typeString, false));

        // firstChoice encodes the visit outcome: 1 yes, 2 yes as friends, 3 refused then agreed, 4
        // refused twice. It starts as answer, and only question 20 can change a 3 into a 4.
        int firstChoice = answer;
        if(answer != 3)
            dmb.ShowStatusLabel(choseText);

        if(answer == 3)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("hadi ama " + ChatValues.GetPlayerName().ToLower() + ".", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("yıllardır görüşmedik.", ChatMessageType.OtherMessage, 0.0f));
            
            // question 20
            yield return StartCoroutine(WaitOnAnswer("sanırım sorun olmaz", "iyi bir fikir değil", "şu durumda gelemezsin."));
            // Choice 1 writes 3 again, so firstChoice keeps its value from question 19. Choices 2
            // and 3 both map to 4, and all three set a status label.
            if(answer == 1)
            {
                typeString = "tamam, sanırım sorun olmaz.~";
                choseText = "emily tarafından ziyaret edilmeyi seçtiniz";
                firstChoice = 3;
            }
            else if(answer == 2)
            {
                typeString = "üzgünüm, bunun iyi bir fikir olduğunu sanmıyorum.~";
                choseText = "hayır demeyi seçtiniz";
                firstChoice = 4;
            }
            else if(answer == 3)
            {
                typeString = "şu durumda gelemezsin.~";
                choseText = "hayır demeyi seçtiniz";
                firstChoice = 4;
            }
            yield return StartCoroutine(dmb.WriteText(typeString, false));
            dmb.ShowStatusLabel(choseText);
        }

        // Example: answering 2 to question 19 gives firstChoice 2, so boundaries are true and the
        // visit branch runs. Answering 3 and then 2 gives 4, so boundaries are true and
        // Chapter3EmilyVisited is set false in the else branch.
        ChatValues.Chapter3EstablishedBoundaries = (firstChoice == 2 || firstChoice == 4);
        if(firstChoice != 4)
        {
            ChatValues.Chapter3EmilyVisited = true;

            // The chosen line is posted after the shared pause below. Only firstChoice 3 first
            // posts an extra message with its own pause.
            if(firstChoice == 1)
                typeString = "harika! şimdi gerçekten heyecanlandım!";
            else if(firstChoice == 2)
                typeString = "tabii ki! farklı bir şey aramıyorum.";
            else if(firstChoice == 3)
            {
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                    new WaitingAction(WaitingActionType.Idle, 1.5f),
                    new WaitingAction(WaitingActionType.Typing, 1.5f),
                }));
                
                yield return StartCoroutine(dmb.SendChatMessage("teşekkürler, şu anda berbat durumdayım.", ChatMessageType.OtherMessage, 0.0f));

                typeString = "bana destek olman çok önemli.";
            }

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage(typeString, ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("emma ile olan planların ne olacak?", ChatMessageType.OtherMessage, 0.0f));

            // question 23
            yield return StartCoroutine(WaitOnAnswer("bir bahane uydururum", "bu konuda onunla konuşacağım", "onu terk edebilirim"));
            // Each choice sets both the typed reply and a status label. The raw index is stored
            // right after the label is shown.
            if(answer == 1)
            {
                typeString = "endişeli değilim. bir mazeret bulacağım.~";
                choseText = "emma'ya yalan söylemeyi seçtin";
            }
            else if(answer == 2)
            {
                typeString = "onunla konuşacağım~";
                choseText = "emma ile konuşmayı seçtin";
            }
            else if(answer == 3)
            {
                typeString = "onu terk edebilirim~";
                choseText = "emma'yı terk etmeyi seçtin";
            }
            yield return StartCoroutine(dmb.WriteText(typeString, false));
            dmb.ShowStatusLabel(choseText);

            // Stored as the raw choice index, in the order of the three choices above.
            ChatValues.Chapter3EmmaDecision = answer;

            // Only the third choice gets a different acknowledgement, and choices 1 and 2 share
            // one.
            if(answer == 3)
                typeString = "tamam, bunun doğru olduğunu düşünüyorsan.";
            else 
                typeString = "tamam, işleri berbat etmek istemiyorum.";

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage(typeString, ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("bu hafta sonu ne yapmayı düşünüyorsun?", ChatMessageType.OtherMessage, 0.0f));

            // question 24
            yield return StartCoroutine(WaitOnAnswer("yurtta takılırım", "partiye giderim", "kampüste bir şeyler yaparım"));
            if(answer == 1)
            {
                typeString = "yurtta takılırım~";
                choseText = "yurtta takılmayı seçtin";
            }
            else if(answer == 2)
            {
                typeString = "partiye giderim~";
                choseText = "bir partiye gitmeyi seçtin";
            }
            else if(answer == 3)
            {
                typeString = "kampüs çevresinde bir şeyler yaparım~";
                choseText = "kampüs çevresinde bir şeyler yapmayı seçtin";
            }
            yield return StartCoroutine(dmb.WriteText(typeString, false));
            dmb.ShowStatusLabel(choseText);

            // Stored as the raw index of the weekend choice, in the order the choices were
            // offered.
            ChatValues.Chapter3TypeOfWeekend = answer;

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("kulağa hoş geliyor! alkol getireyim mi?", ChatMessageType.OtherMessage, 0.0f));

            // question 25
            yield return StartCoroutine(WaitOnAnswer("kesinlikle evet!", "bende biraz var", "buna ihtiyacımız yok"));
            if(answer == 1)
                typeString = "kesinlikle evet!~";
            else if(answer == 2)
                typeString = "hayır bende biraz var.~";
            else if(answer == 3)
                typeString = "hayır, buna ihtiyacımız yok.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));

            // True for choices 1 and 2, false only for choice 3.
            ChatValues.Chapter3WillDrinkTogether = !(answer == 3);

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("tamam, sonunda seni ziyaret edeceğim için çok heyecanlıyım.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 2.0f),
                new WaitingAction(WaitingActionType.Typing, 2.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("kahretsin, benim şimdi gitmem lazım.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("unutma bu hafta sonu görüşüyoruz.", ChatMessageType.OtherMessage, 0.0f));

            // This goodbye prompt stores nothing. Its choice only changes the typed text before
            // the final incoming line.
            yield return StartCoroutine(WaitOnAnswer("elbette!", "görüşürüz!", "sonra konuşuruz "));
            if(answer == 1)
                typeString = "elbette!~";
            else if(answer == 2)
                typeString = "görüşürüz!~";
            else if(answer == 3)
                typeString = "sonra konuşuruz.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("güle güle!", ChatMessageType.OtherMessage, 0.0f));

        }
        else
        {
            // Set explicitly in the refusal branch, so the flag always reflects this run whichever
            // branch is taken.
            ChatValues.Chapter3EmilyVisited = false;

            // The hesitation before the short reply is staged with a Deleting phase between two
            // typing phases.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.0f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
                new WaitingAction(WaitingActionType.Deleting, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("tamam.", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
                new WaitingAction(WaitingActionType.Idle, 1.0f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("sadece düşündüm ki", ChatMessageType.OtherMessage, 0.0f));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
                new WaitingAction(WaitingActionType.Idle, 0.5f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("sanırım o gerçekten önemli değil.", ChatMessageType.OtherMessage, 0.0f));

            // question 26
            yield return StartCoroutine(WaitOnAnswer("işleri zorlaştıracak", "iyi bir zaman değil", "iyi olacaksın"));
            if(answer == 1)
                typeString = "işleri daha fazla karıştırmak istemiyorum.~";
            else if(answer == 2)
                typeString = "özür dilerim, sadece iyi bir zaman değil.~";
            else if(answer == 3)
                typeString = "bensiz daha iyi olacaksın.~";
            yield return StartCoroutine(dmb.WriteText(typeString, false));

            // Stored as the raw index of the refusal reasoning, in the order of the choices above.
            ChatValues.Chapter3TypeRejectReasoning = answer;

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 0.5f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("tamam.", ChatMessageType.OtherMessage, 0.0f));

            // Chapter1DidPromise selects a two-message farewell that refers back to that promise.
            // Otherwise a single short line is sent before the shared closing line.
            if(ChatValues.Chapter1DidPromise)
            {
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                    new WaitingAction(WaitingActionType.Idle, 1.0f),
                    new WaitingAction(WaitingActionType.Typing, 2.0f),
                    new WaitingAction(WaitingActionType.Idle, 0.5f),
                }));

                yield return StartCoroutine(dmb.SendChatMessage("biliyor musun, son senemde yanımda olacağına söz verdiğinde, " + 
                    "bunu kastettiğini düşünmüştüm.", ChatMessageType.OtherMessage, 0.0f));

                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                    new WaitingAction(WaitingActionType.Idle, 1.5f),
                    new WaitingAction(WaitingActionType.Typing, 1.0f),
                }));

                yield return StartCoroutine(dmb.SendChatMessage("sadece gideceğim.", ChatMessageType.OtherMessage, 0.0f));
            }
            else
            {
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                    new WaitingAction(WaitingActionType.Idle, 1.0f),
                    new WaitingAction(WaitingActionType.Typing, 1.0f),
                }));
                
                yield return StartCoroutine(dmb.SendChatMessage("dinle, ben gidiyorum.", ChatMessageType.OtherMessage, 0.0f));
            }

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 1.0f),
            }));

            yield return StartCoroutine(dmb.SendChatMessage("seninle daha sonra konuşacağım.", ChatMessageType.OtherMessage, 0.0f));
        }

        // Both outcome branches end here. The away message posts with 1.0 as its third argument,
        // then currentStatus and the list row switch to Away so that a later info-panel press
        // agrees.
        yield return StartCoroutine(dmb.SendChatMessage(ChatValues.AwayText, ChatMessageType.OtherAway, 1.0f));

        currentStatus = BuddyStatus.Away;
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Away, null, false);

        // Progress is recorded as level 3 and the completion achievement for 3 is set before the
        // 2.5-second pause, so both are saved even though the menu load ends this scene.
        ChatValues.SetCurrentLevel(3);
        SetCompletionAchievement(3);
        yield return new WaitForSeconds(2.5f);
        LoadingScreenBehavior.Instance.LoadMenuScene(false);
    }

    /// <summary>
    /// Stores the pressed index in the answer field that every branch in ScriptRunner reads. The
    /// branches test 1, 2 and 3, so the buttons must report those values. Each press overwrites the
    /// previous value.
    /// </summary>
    public override void DidPressTextButton(int index)
    {
        answer = index;
    }

    /// <summary>
    /// Rebuilds the panel from the same username, info text and RGB triple used for the list row,
    /// plus currentStatus. The panel therefore shows Online during the chat and Away once
    /// ScriptRunner reaches its end.
    /// </summary>
    public override void DidPressInfoButton()
    {
        BuddyInfoBehavior.Instance.SetUp(ChatValues.OtherUsername, ChatValues.Script3BuddyInfo, 
            ChatValues.ColorFromRGB(13, 27, 50), currentStatus);
        BuddyInfoBehavior.Instance.Show();
    }
}
