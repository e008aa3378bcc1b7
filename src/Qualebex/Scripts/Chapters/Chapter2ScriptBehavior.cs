/*
 * Runs the second chat chapter as a scripted conversation: it fills the buddy list, then one long
 * coroutine alternates between the other user's typing animations and messages and the player's
 * choices among three options. SetUpBuddyList fills BuddyListBehavior with rows. PlayScript opens
 * the buddy list view and starts ScriptRunner. DidPressTextButton stores the player's pick in the
 * inherited answer field, which ScriptRunner reads after each WaitOnAnswer. Choices from the first
 * chapter, read from ChatValues, change the text and the branches, and this chapter writes some of
 * its own choices back to ChatValues. The currentStatus field is shared between the coroutine and
 * the info-button callback, so the info panel shows the other user's current status.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Uses dmb, answer, WaitOnAnswer and SetCompletionAchievement from BaseScriptBehavior, and
/// overrides its setup, play and button callbacks.
/// </summary>
public class Chapter2ScriptBehavior : BaseScriptBehavior
{
    #region Private Variables
    /// <summary>
    /// Status of the other user as the info panel should show it. It keeps its default value until
    /// ScriptRunner sets it to Online at sign-in and to Away at the end. DidPressInfoButton reads
    /// it.
    /// </summary>
    private BuddyStatus currentStatus;
    #endregion
    #region Public Functions
    /// <summary>
    /// Adds every buddy row before the script plays. The rows for the other user, Travis and Brad
    /// get info text that depends on the first chapter's party choice. The remaining rows use fixed
    /// text and status.
    /// </summary>
    public override void SetUpBuddyList()
    {
        BuddyListBehavior instance = BuddyListBehavior.Instance;

        // Read once here, so all three dependent rows use the same value of the flag.
        bool didGoToParty = ChatValues.Chapter1WentToParty;

        // The other user starts Offline and only shows as Online after the sign-in message in
        // ScriptRunner. The one-letter argument chosen by the flag is placed into the
        // Script2BuddyInfo format string. DidPressInfoButton builds the same text and colour
        // again, so both places must be changed together.
        instance.AddBuddyRow(ChatValues.OtherUsername, string.Format(ChatValues.Script2BuddyInfo, didGoToParty ? "b" : "t"), ChatValues.ColorFromRGB(64, 51, 66), BuddyStatus.Offline, null);
        // The flag picks opposite variants for these two rows. With didGoToParty true, Travis gets
        // the NoEmily text and Brad gets the WithEmily text; with false it is the other way round.
        // Both rows start Away with their own away message.
        instance.AddBuddyRow(ChatValues.TravisUsername, string.Format(ChatValues.Script2TravisInfo, didGoToParty ? ChatValues.Script2TravisInfoNoEmily : ChatValues.Script2TravisInfoWithEmily), ChatValues.ColorFromRGB(171, 203, 255), BuddyStatus.Away, ChatValues.Script2TravisAway);
        instance.AddBuddyRow(ChatValues.BradUsername, string.Format(ChatValues.Script2BradInfo, didGoToParty ? ChatValues.Script2BradInfoWithEmily : ChatValues.Script2BradInfoNoEmily), ChatValues.ColorFromRGB(246, 150, 150), BuddyStatus.Away, ChatValues.Script2BradAway);
        // Julie starts Away here and is switched to Online in the middle of the conversation in
        // ScriptRunner.
        instance.AddBuddyRow(ChatValues.JulieUsername, ChatValues.Script2JulieInfo, ChatValues.ColorFromRGB(85, 144, 44), BuddyStatus.Away, ChatValues.Script2JulieAway);
        // Emma and Mike start Online. ScriptRunner later sets each one to Away with a message that
        // depends on the player's evening plan.
        instance.AddBuddyRow(ChatValues.EmmaUsername, ChatValues.Script2EmmaInfo, ChatValues.ColorFromRGB(00, 48, 50), BuddyStatus.Online, null);
        instance.AddBuddyRow(ChatValues.MikeUsername, ChatValues.Script2MikeInfo, Color.black, BuddyStatus.Online, null);

        // These rows only take a username, with no info text, colour or status, and ScriptRunner
        // never changes them.
        instance.AddOfflineOnlyBuddyRow("Elgy4DedWrld");
        instance.AddOfflineOnlyBuddyRow("ethancrtr8");
        instance.AddOfflineOnlyBuddyRow("Ether1");
        instance.AddOfflineOnlyBuddyRow("xSxOxMxAx");
        instance.AddOfflineOnlyBuddyRow("C1B3LE");
    }

    /// <summary>
    /// Entry point. It shows the buddy list view, sets the icons and starts the conversation
    /// coroutine. The chat window itself only opens two seconds later, inside ScriptRunner.
    /// </summary>
    public override void PlayScript()
    {
        TaskBarBehavior.Instance.SetState(TaskBarState.BuddyList);
        BuddyListBehavior.Instance.Show();
        // The player's icon comes from ChatValues and the other user's icon is fixed for this
        // chapter.
        DisplayManagerBehavior.Instance.SetBuddyIcons(ChatValues.GetPlayerBuddyIcon(), BuddyIconType.EmilySnowPatrol);
        // Started as a coroutine so the waits and typing animations can span many frames without
        // blocking the game loop.
        StartCoroutine(ScriptRunner());
    }
    #endregion
    #region Private Functions
    /// <summary>
    /// Plays the whole conversation. Each step yields on a dmb coroutine, so a message appears only
    /// after the previous animation has finished. A typical exchange is: WaitOnAnswer with three
    /// option strings, a reply chosen by answer and played with WriteText, a list of waiting
    /// actions for the other user, and then SendChatMessage. Because answer is overwritten by each
    /// WaitOnAnswer, any choice needed later is copied into a local variable first.
    /// </summary>
    private IEnumerator ScriptRunner()
    {
        // One buffer reused for every outgoing and incoming line. Each if chain sets it for answer
        // values 1 to 3 only; any other value leaves the previous text in place.
        string messageToSend = string.Empty;

        // Keeps the buddy list on screen for two seconds before the task bar switches to the chat
        // state and the chat display opens.
        yield return new WaitForSeconds(2f);
        TaskBarBehavior.Instance.SetState(TaskBarState.BuddyListChat);
        BuddyListBehavior.Instance.Hide();
        DisplayManagerBehavior.Instance.Show();
        // The sign-in line is sent before the status change, so the buddy list only turns Online
        // after the message has been shown.
        yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignInText, ChatMessageType.OtherSignIn));
        // Set alongside the buddy list change so that pressing the info button from here on shows
        // Online.
        currentStatus = BuddyStatus.Online;
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Online);
        yield return new WaitForSeconds(1f);
        // A single one-second typing indicator comes before the greeting, which is prefixed with
        // the lowercased player name.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Typing, 1f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(ChatValues.GetPlayerName().ToLower() + " hey!", ChatMessageType.OtherMessage));
        BuddyIconType icon = ChatValues.GetPlayerBuddyIcon();
        // Only these four icons get a remark about the player's icon. Any other icon skips
        // straight to the first question.
        if (icon == BuddyIconType.Koala || icon == BuddyIconType.Monkey || icon == BuddyIconType.LinkinPark || icon == BuddyIconType.Nemo)
        {
            if (icon == BuddyIconType.LinkinPark)
            {
                messageToSend = "yeni ikonunu sevdim! linkin park harika.";
            }
            else if (icon == BuddyIconType.Nemo)
            {
                messageToSend = "yeni ikonunu sevdim! nemo'yu bulmak en iyisi.";
            }
            else
            {
                messageToSend = "yeni ikonunu sevdim. çok sevimli!";
            }
            // One second idle, then 1.5 seconds typing: 2.5 seconds of listed waiting before the
            // icon remark is sent.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 1.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        }
        // The branches treat answer 1, 2 and 3 as the first, second and third option string passed
        // to WaitOnAnswer. The same mapping holds for every later WaitOnAnswer.
        yield return StartCoroutine(WaitOnAnswer("naber?", "ne yapıyorsun?", "nasıl gidiyor?"));
        if (answer == 1)
        {
            messageToSend = "naber?~";
        }
        else if (answer == 2)
        {
            messageToSend = "ne yapıyorsun?~";
        }
        else if (answer == 3)
        {
            messageToSend = "nasıl gidiyor?~";
        }
        // Plays the player's own line through dmb. This call is the only one that leaves the
        // second WriteText argument at its default; every later call passes false.
        yield return StartCoroutine(dmb.WriteText(messageToSend));
        // Only the third option gets an extra reply. Its four waiting actions alternate idle and
        // typing for 0.5 + 0.5 + 1 + 1 = 3 seconds.
        if (answer == 3)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, .5f),
                new WaitingAction(WaitingActionType.Typing, .5f),
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 1f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("haha, nasıl mı gidiyor?", ChatMessageType.OtherMessage));
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 1.5f),
            new WaitingAction(WaitingActionType.Idle, .5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage("ödev yapıyorum ve müzik dinliyorum, ya sen?", ChatMessageType.OtherMessage));
        // The first chapter's school choice is read here and only used at the "how is your day"
        // question further down.
        int typeOfSchool = ChatValues.Chapter1TypeOfSchool;
        yield return StartCoroutine(WaitOnAnswer("bende ödev yapıyorum", "öylesine takılıyorum", "video oyunu oynuyorum"));
        if (answer == 1)
        {
            messageToSend = "ödev yapıyorum, hangi müziği dinliyorsun?~";
        }
        else if (answer == 2)
        {
            messageToSend = "öylesine takılıyorum, hangi müziği dinliyorsun?~";
        }
        else if (answer == 3)
        {
            messageToSend = "video oyunu oynuyorum, hangi müziği dinliyorsun?~";
        }
        // The player's line ends by asking about music, so the next reply depends on whether the
        // first chapter recorded a dislike.
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // The flag chooses both the reply text and its animation. The dislike branch includes a
        // Deleting action, so the other user appears to type, delete and retype before sending.
        bool dislikesColdplay = ChatValues.Chapter1DislikesColdplay;
        if (dislikesColdplay)
        {
            messageToSend = "iyi bir grup ama sen sevmezsin. coldplay müzik yapıyorlar.";
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, .5f),
                new WaitingAction(WaitingActionType.Deleting, 1f),
                new WaitingAction(WaitingActionType.Typing, 1.5f)
            }));
        }
        else
        {
            messageToSend = "kar devriyesi! final straw isimli albümleri yeni çıktı, duydun mu?";
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 2f),
                new WaitingAction(WaitingActionType.Idle, .5f)
            }));
        }
        // A single send for both branches, using the text and animation chosen just above.
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        // The album follow-up only runs when no dislike was recorded. Otherwise the conversation
        // goes straight to the school question.
        if (!dislikesColdplay)
        {
            yield return StartCoroutine(WaitOnAnswer("evet! harika bir albüm", "bazı şarkılarını duydum", "hayır, duyduğumu sanmıyorum"));
            if (answer == 1)
            {
                messageToSend = "evet! harika bir albüm.~";
            }
            else if (answer == 2)
            {
                messageToSend = "bazı şarkılarını duydum~";
            }
            else if (answer == 3)
            {
                messageToSend = "hayır, duyduğumu sanmıyorum~";
            }
            yield return StartCoroutine(dmb.WriteText(messageToSend, false));
            // answer still holds the album choice here. Only the first option leads to the
            // favourite-song question; the other two get a listening suggestion and skip the
            // nested block.
            if (answer == 1)
            {
                messageToSend = "her zaman iyi müziği biliyorsun! favori şarkın nedir?";
            }
            else
            {
                messageToSend = "onları dinlemelisin. gerçekten güzel!";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 1.5f),
                new WaitingAction(WaitingActionType.Idle, .5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
            if (answer == 1)
            {
                // This nested WaitOnAnswer overwrites answer, so from this point the checks refer
                // to the song pick, not the album pick.
                yield return StartCoroutine(WaitOnAnswer("marş", "çalıyor", "saatler"));
                if (answer == 1)
                {
                    messageToSend = "marşı gerçekten çok seviyorum~";
                }
                else if (answer == 2)
                {
                    messageToSend = "en sevdiğim şarkıyı albümde çalıyor~";
                }
                else if (answer == 3)
                {
                    messageToSend = "en çok saatleri sevdiğimi sanıyorum~";
                }
                yield return StartCoroutine(dmb.WriteText(messageToSend, false));
                // The remember label is shown right after the player's song line, before the other
                // user reacts.
                dmb.ShowRememberLabel();
                // Only the second song option gets the agreeing reply. The first and third both
                // get the "not on this album" reply, with a Deleting step in its animation.
                if (answer == 2)
                {
                    messageToSend = "ben de koşmayı seviyorum! en sevdiğim oyun tükürmek.";
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
                    {
                        new WaitingAction(WaitingActionType.Idle, 1.5f),
                        new WaitingAction(WaitingActionType.Typing, 2f)
                    }));
                }
                else
                {
                    messageToSend = "ne? bu albümdeki bir şarkı değil. belki de aynı şeyi düşünmüyorduk.";
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
                    {
                        new WaitingAction(WaitingActionType.Idle, 1.5f),
                        new WaitingAction(WaitingActionType.Typing, 1f),
                        new WaitingAction(WaitingActionType.Idle, .5f),
                        new WaitingAction(WaitingActionType.Deleting, 1f),
                        new WaitingAction(WaitingActionType.Typing, 2.5f)
                    }));
                }
                yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
            }
        }
        // Maps the stored school value to the phrase used at the end of the next question. Values
        // other than 1 to 3 leave messageToSend with the last text sent.
        if (typeOfSchool == 1)
        {
            messageToSend = "mühendislik okulunda";
        }
        else if (typeOfSchool == 2)
        {
            messageToSend = "sanat okulunda";
        }
        else if (typeOfSchool == 3)
        {
            messageToSend = "işletme okulunda";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, .5f)
        }));
        // Julie's status changes between two typing sequences, so she comes online while the other
        // user is still typing. The third argument is null and the fourth is true.
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.JulieUsername, BuddyStatus.Online, null, true);
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Typing, .5f),
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 1f)
        }));
        // With typeOfSchool 2 the concatenation gives "peki günün nasıl geçiyor sanat okulunda?".
        yield return StartCoroutine(dmb.SendChatMessage("peki günün nasıl geçiyor " + messageToSend + "?", ChatMessageType.OtherMessage));
        yield return StartCoroutine(WaitOnAnswer("zor ", "komik", "sıkıcı"));
        if (answer == 1)
        {
            messageToSend = "zor. hep çok işim var, ama en azından bir çok şey öğreniyorum.sen nasılsın?~";
        }
        else if (answer == 2)
        {
            messageToSend = "komik! benim katımda gerçekten harika insanlar var. sen nasılsın?~";
        }
        else if (answer == 3)
        {
            messageToSend = "sıkıcı. şimdiye kadar herhangi bir şey öğrenmiş gibi hissetmiyorum. sen nasılsın?~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // The other user's reply is chosen by the same answer as the player's line just written,
        // so each reply matches one of the three day descriptions.
        if (answer == 1)
        {
            messageToSend = "dersler birinci sınıf öğrencileri için çok sıkıcı.";
        }
        else if (answer == 2)
        {
            messageToSend = "harika! benim ki fena sıkıcı. bir ara seni ziyaret etmek istiyorum.";
        }
        else if (answer == 3)
        {
            messageToSend = "haha çok zekisin! şu anda bazı sınıflarla mücadele ediyorum.";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 3f),
            new WaitingAction(WaitingActionType.Idle, .5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 2f),
            new WaitingAction(WaitingActionType.Typing, 1.5f),
            new WaitingAction(WaitingActionType.Idle, .5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage("bu gece için bir planın var mı?", ChatMessageType.OtherMessage));
        // This choice sets the evening activity that later steps depend on: the buddy away
        // messages, the follow-up question and the reminder near the end.
        yield return StartCoroutine(WaitOnAnswer("ev partisi!", "arkadaşlarla takılmak", "grup projesi"));
        if (answer == 1)
        {
            messageToSend = "evet, birazdan gitmem lazım. arkadaşım mikes büyük bir ev partisi veriyor!~";
        }
        else if (answer == 2)
        {
            messageToSend = "evet, birazdan gitmem lazım. arkadaşım mikes ve birkaç yabancı arkadaşıyla takılacağız!~";
        }
        else if (answer == 3)
        {
            messageToSend = "evet, yarın ki grup projesi için birkaç kişiyle kütüphaneye gitmem gerekiyor.~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        string mikeAway = string.Empty;
        string emmaAway = string.Empty;
        // answer is overwritten by the follow-up question right below and by every later question,
        // so the activity is copied here for the reminder built further down.
        int activityChoice = answer;
        // Stored in ChatValues so that code outside this coroutine can read the activity choice.
        ChatValues.Chapter2TypeOfActivity = answer;
        // Each branch sets the status label, the other user's reaction, and the away messages Mike
        // and Emma get later in this coroutine.
        if (answer == 1)
        {
            dmb.ShowStatusLabel("bir ev partisine katılmayı seçtin");
            messageToSend = "vay canına, kulağa eğlenceli geliyor! dikkat et sarhoş olma!";
            mikeAway = "ev partisi";
            emmaAway = "arkadaşlarla takılmak";
        }
        else if (answer == 2)
        {
            dmb.ShowStatusLabel("arkadaşlarla takılmayı seçtin");
            messageToSend = "harika, ne yapacaksınız?";
            mikeAway = "arkadaşlar var";
            emmaAway = "arkadaşlarla takılmak";
        }
        else if (answer == 3)
        {
            dmb.ShowStatusLabel("bir grup projesinde çalışmayı seçtin");
            messageToSend = "neden son dakikaya kadar bekledin?";
            mikeAway = "grup projesi";
            emmaAway = "iyi bir öğrenci olmak";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 1.5f)
        }));
        // Mike goes Away with the activity-specific message between two typing sequences, while
        // the other user's reaction is still being typed.
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.MikeUsername, BuddyStatus.Away, mikeAway, true);
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Typing, .5f),
            new WaitingAction(WaitingActionType.Idle, .5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        // answer still holds the activity choice here, and it picks which set of three follow-up
        // options is offered. Each player line ends by asking the same question back, which the
        // fixed reply below answers.
        if (answer == 1)
        {
            yield return StartCoroutine(WaitOnAnswer("öyle olacak", "elimden geleni yapacağım!", "dikkatli olacağım"));
            if (answer == 1)
            {
                messageToSend = "öyle olacak. senin bu gece için bir planın var mı?~";
            }
            else if (answer == 2)
            {
                messageToSend = "elimden geleni yapacağım! partinin ne kadar çılgın olduğuna bağlı. bu gece için bir planın var mı?~";
            }
            else if (answer == 3)
            {
                messageToSend = "endişelenme dikkatli olacağım. bu gece için bir planın var mı?~";
            }
        }
        else if (answer == 2)
        {
            yield return StartCoroutine(WaitOnAnswer("birkaç içki içiyorum", "film izlemeye gidiyorum", "konsere gidiyorum"));
            if (answer == 1)
            {
                messageToSend = "birkaç içki içip, müzik dinleyip takılacağız. bu gece için bir planın var mı?~";
            }
            else if (answer == 2)
            {
                messageToSend = "bir film izleyeceğiz son hedef 2 birkaç hafta önce çıktı. bu gece için bir planın var mı?~";
            }
            else if (answer == 3)
            {
                messageToSend = "bir konsere gideceğiz, bazı yerel gruplar caddenin aşağısındaki barda çalıyor. bu gece için bir planın var mı?~";
            }
        }
        else if (answer == 3)
        {
            yield return StartCoroutine(WaitOnAnswer("erteledik", "grup bok gibi", "yeni başladı"));
            if (answer == 1)
            {
                messageToSend = "şimdiye kadar erteledik. bu işler çok sıkıcı. senin bu gece için bir planın var mı?~";
            }
            else if (answer == 2)
            {
                messageToSend = "boktan bir grup var. senin bu gece için bir planın var mı?~";
            }
            else if (answer == 3)
            {
                messageToSend = "onur sınıfı öğrencilerim için. dün olduğu gibi atandı. senin bu gece için bir planın var mı?~";
            }
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // Both strings follow the first chapter's party flag, the same flag that set up the buddy
        // rows. clubName starts with a space because it is placed directly after a word at the
        // send and in the third option.
        string boyfriendsName = ChatValues.Chapter1WentToParty ? "brad" : "travis";
        string clubName = ChatValues.Chapter1WentToParty ? " grup çalışmasında" : " sörf kulübünde";
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 2.5f)
        }));
        // With the flag false this reads "hayır, travis sörf kulübünde ben de yurtta
        // takılıyorum.".
        yield return StartCoroutine(dmb.SendChatMessage("hayır, " + boyfriendsName + "" + clubName + " ben de yurtta takılıyorum.", ChatMessageType.OtherMessage));
        // The first two option strings include boyfriendsName, so the buttons show the name that
        // matches the first chapter.
        yield return StartCoroutine(WaitOnAnswer("kim bu " + boyfriendsName + "?", boyfriendsName + " kim?", "araç sesi gibi geliyor"));
        if (answer == 1)
        {
            messageToSend = "kim bu " + boyfriendsName + "?~";
        }
        else if (answer == 2)
        {
            messageToSend = boyfriendsName + " kim?~";
        }
        else if (answer == 3)
        {
            messageToSend = "vay," + clubName + "? araç sesi gibi geliyor.~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // The two "who is he" options share one reply; only the third option gets a different
        // answer.
        if (answer == 1 || answer == 2)
        {
            messageToSend = boyfriendsName + "? erkek arkadaşım. onu liseden hatırlamıyor musun?";
        }
        else
        {
            messageToSend = "evet biraz garip ama harika bir arkadaş. onu liseden hatırlamıyor musun?";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 2.5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 2f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage("birkaç aydır çıkıyoruz.", ChatMessageType.OtherMessage));
        yield return StartCoroutine(WaitOnAnswer("güzel", "senin adına sevindim", "evet, her neyse"));
        if (answer == 1)
        {
            messageToSend = "güzel. siz ikiniz nasıl bir araya geldiniz?~";
        }
        else if (answer == 2)
        {
            messageToSend = "senin adına sevindim. siz ikiniz nasıl bir araya geldiniz?~";
        }
        else if (answer == 3)
        {
            messageToSend = "her neyse. siz ikiniz nasıl bir araya geldiniz?~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // Same flag as boyfriendsName. Each branch sends its own five-message backstory, each
        // message preceded by idle and typing waits.
        if (ChatValues.Chapter1WentToParty)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 3f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("geçen sene gittiğimiz mezuniyet partisini hatırlıyor musun?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("ben yokken brad bana karşı hissettikleri hakkında bir sürü mesaj gönderdi.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("başlangıçta bunun biraz garip olduğunu düşündüm, ama bir süre sonra bunun cesurca olduğunu fark ettim.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("yaz boyunca konuşmaya devam ettik ve aynı okula gideceğimizi fark ettik.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("buraya geldiğimizde, bir şekilde başladık.", ChatMessageType.OtherMessage));
        }
        else
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 3f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("geçen sene mezuniyet partisinde travis'in mesaj attığını hatırlıyor musun?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("julie ile çıkmış ama ayrılmışlardı. ben de yalnızdım.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("travis beni gördü ve yanıma geldi. dürüstçe söylüyorum ki, daha önce hiç görmediğim bir yönünü gördüm.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("partiden sonra konuşmaya devam ettik ve aynı okula gideceğimizi fark ettik.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2.5f)
            }));
            yield return StartCoroutine(dmb.SendChatMessage("buraya geldiğimizde de devam ettik.", ChatMessageType.OtherMessage));
        }
        // The question choice is also saved to ChatValues right after the pick, before answer is
        // overwritten by later questions.
        yield return StartCoroutine(WaitOnAnswer("nasıl biri?", "onu seviyor musun?", "en iyi arkadaşın mı?"));
        ChatValues.Chapter2TypeOfQuestion = answer;
        if (answer == 1)
        {
            messageToSend = "nasıl biri?~";
        }
        else if (answer == 2)
        {
            messageToSend = "onu seviyor musun?~";
        }
        else if (answer == 3)
        {
            messageToSend = "en iyi arkadaşın mı?~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // Each answer sets a pair of messages. The second one is sent after a longer animation, so
        // the two arrive as separate chat lines.
        string secondText = string.Empty;
        if (answer == 1)
        {
            messageToSend = "hem akıllı hem komik ve beni anlıyor.";
            secondText = "bazen bir pislik olabiliyor ama iyi olduğunda gerçekten iyi.";
        }
        else if (answer == 2)
        {
            messageToSend = "bilmiyorum. aşk güçlü bir kelimedir.";
            secondText = "bazen bir pislik olabilliyor ama iyi olduğunda gerçekten iyi.";
        }
        else if (answer == 3)
        {
            messageToSend = "evet kesinlikle. beni herkesten daha iyi tanıyor.";
            secondText = "anlayacağın bazen bir pislik olabiliyor ama iyi olduğunda gerçekten iyi.";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 2f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, .5f),
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 2f),
            new WaitingAction(WaitingActionType.Idle, .5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(secondText, ChatMessageType.OtherMessage));
        // The second and third player lines are built from boyfriendsName; the first is fixed
        // text.
        yield return StartCoroutine(WaitOnAnswer("pislik mi oluyor?", "çok tartışıyor musunuz?", "sana kötü davranıyor mu?"));
        if (answer == 1)
        {
            messageToSend = "pislik mi oluyor?~";
        }
        else if (answer == 2)
        {
            messageToSend = "sen ve o" + boyfriendsName + "çok tartışıyor musunuz?~";
        }
        else if (answer == 3)
        {
            messageToSend = " " + boyfriendsName + " hakkında konuşalım~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // The reply is indexed by the same answer as the player's question, not by its text.
        if (answer == 1)
        {
            messageToSend = "yani bazen tartışıyoruz.";
        }
        else if (answer == 2)
        {
            messageToSend = "fazla değil ama tartışıyoruz.";
        }
        else if (answer == 3)
        {
            messageToSend = "tartıştığımızda çok kötü olabiliyor hepsi bu.";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 2.5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 1f),
            new WaitingAction(WaitingActionType.Idle, .5f),
            new WaitingAction(WaitingActionType.Typing, 1f),
            new WaitingAction(WaitingActionType.Idle, .5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage("ikimiz de çok inatçıyız, bazen ayarı kaçırabiliyoruz.", ChatMessageType.OtherMessage));
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 2f),
            new WaitingAction(WaitingActionType.Typing, 3f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage("ama dediğim gibi, işler iyi olduğunda gerçekten iyi.", ChatMessageType.OtherMessage));
        // From here the player's lines react to the other user's description of the relationship.
        yield return StartCoroutine(WaitOnAnswer("sen daha iyisini hak ediyorsun", "kulağa kötü bir ilişki gibi geliyor", "sanırım bu normal"));
        if (answer == 1)
        {
            messageToSend = "emily, sen bundan daha iyisini hak ediyorsun~";
        }
        else if (answer == 2)
        {
            messageToSend = "dürüst ol emily, kulağa kötü bir ilişki gibi geliyor~";
        }
        else if (answer == 3)
        {
            messageToSend = "yani, sanırım normal gibi iyi olduğun sürece~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        if (answer == 1)
        {
            messageToSend = "sanırım gözünde fazla büyütüyorsun. tacizci falan değil.";
        }
        else if (answer == 2)
        {
            messageToSend = "bence bu normal bir ilişki. bütün çiftler tartışır.";
        }
        else if (answer == 3)
        {
            messageToSend = "evet! sadece tartıştığımızda gürültülü oluyoruz.";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1f),
            new WaitingAction(WaitingActionType.Typing, 1f),
            new WaitingAction(WaitingActionType.Idle, .5f),
            new WaitingAction(WaitingActionType.Typing, 1.5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        // The player's line is followed by the remember label, the second time this coroutine
        // shows it.
        yield return StartCoroutine(WaitOnAnswer("ben sana öyle davranmazdım", "seni gerçekten önemsiyorum ", "kulağa tam bir pislik gibi geliyor"));
        if (answer == 1)
        {
            messageToSend = "tek bildiğim ben sana böyle davranmazdım. sen bunları hak etmiyorsun~";
        }
        else if (answer == 2)
        {
            messageToSend = "sana gerçekten değer veriyorum. seni gerçekten önemseyen insanlar var~";
        }
        else if (answer == 3)
        {
            messageToSend = "kulağa tam bir pislik gibi geliyor~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        dmb.ShowRememberLabel();
        // Idle, typing, idle, deleting, then typing again: the other user visibly starts, erases
        // and rewrites the message that ends the topic.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle, 1.5f),
            new WaitingAction(WaitingActionType.Typing, 1f),
            new WaitingAction(WaitingActionType.Idle, .5f),
            new WaitingAction(WaitingActionType.Deleting, .5f),
            new WaitingAction(WaitingActionType.Typing, 1.5f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage("dinle, bence biz iyiyiz. artık bu konuda konuşmak istemiyorum.", ChatMessageType.OtherMessage));
        // This answer decides stoppedTalkingAboutIt and also picks the reminder text built below.
        yield return StartCoroutine(WaitOnAnswer("üzgünüm", "onu sevmiyorum", "ondan ayrılmalısın"));
        if (answer == 1)
        {
            messageToSend = "üzgünüm. ben sadece mutlu olmanı istiyorum.~";
        }
        else if (answer == 2)
        {
            messageToSend = "tamam, ben sadece onu sevmiyorum. mutlu olmanı istiyorum.~";
        }
        else if (answer == 3)
        {
            messageToSend = "bence ondan ayrılmalısın.~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // Set only by this question and read in the final branch. The first two options count as
        // dropping the topic, and the third as pushing on.
        bool stoppedTalkingAboutIt = false;
        if (answer == 1 || answer == 2)
        {
            stoppedTalkingAboutIt = true;
            dmb.ShowStatusLabel("bu konuda konuşmayı bırakmayı seçtin");
            messageToSend = "ama ben mutluyum! gerçekten.";
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, 2f)
            }));
        }
        else if (answer == 3)
        {
            stoppedTalkingAboutIt = false;
            dmb.ShowStatusLabel("bu konuda konuşmaya devam etmeyi seçtin");
            // Only this reply uses the lowercased player name, after the player has suggested a
            // breakup.
            messageToSend = ChatValues.GetPlayerName().ToLower() + ", kendi başımın çaresine bakabilirim.";
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1.5f),
                new WaitingAction(WaitingActionType.Typing, .5f),
                new WaitingAction(WaitingActionType.Idle, .5f),
                new WaitingAction(WaitingActionType.Typing, 1.5f)
            }));
        }
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        // Built from activityChoice, which was saved when the activity was picked, because answer
        // now holds the breakup-topic choice.
        string activityString = string.Empty;
        if (activityChoice == 1)
        {
            activityString = " partiye gitmen gerekiyordu";
        }
        else if (activityChoice == 2)
        {
            activityString = " arkadaşlarını görmeye gitmen gerekiyordu";
        }
        else if (activityChoice == 3)
        {
            activityString = " grubunla buluşmaya gitmen gerekiyordu";
        }
        // No WaitOnAnswer runs between the breakup question and this point, so answer still refers
        // to it. With activityChoice 1 and answer 3 the message is "senin partiye gitmen
        // gerekiyordu değil mi?".
        if (answer == 1 || answer == 2)
        {
            messageToSend = "vay canına, zaman ne çabuk geçmiş" + activityString + " değil mi?";
        }
        else if (answer == 3)
        {
            messageToSend = "senin" + activityString + " değil mi?";
        }
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Idle,1f),
            new WaitingAction(WaitingActionType.Typing,.5f)
        }));
        // Emma goes Away with the message chosen alongside the activity, between two typing
        // sequences like the earlier status changes.
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.EmmaUsername, BuddyStatus.Away, emmaAway, true);
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
        {
            new WaitingAction(WaitingActionType.Typing, 2f)
        }));
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        yield return StartCoroutine(WaitOnAnswer("evet gitmeliyim ", "karar veremedim", "aslında kalabilirim"));
        if (answer == 1)
        {
            messageToSend = "evet gitmeliyim~";
        }
        else if (answer == 2)
        {
            messageToSend = "karar veremedim~";
        }
        else if (answer == 3)
        {
            messageToSend = "aslında kalabilirim~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        if (answer == 1)
        {
            messageToSend = "sonra konuşuruz.";
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 2f)
            }));
        }
        else if (answer == 2 || answer == 3 && !stoppedTalkingAboutIt)
        {
            messageToSend = "gitmen gerek. bunu kaçırmanı istemiyorum. sonra konuşuruz.";
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, .5f),
                new WaitingAction(WaitingActionType.Idle, .5f),
                new WaitingAction(WaitingActionType.Typing, 2f)
            }));
        }
        else
        {
            messageToSend = "haha, çok naziksin ama bir şey kaçırmanı istemiyorum. sonra konuşuruz!";
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>()
            {
                new WaitingAction(WaitingActionType.Idle, 1f),
                new WaitingAction(WaitingActionType.Typing, 2f),
            }));
        }
        yield return StartCoroutine(dmb.SendChatMessage(messageToSend, ChatMessageType.OtherMessage));
        yield return StartCoroutine(WaitOnAnswer("görüşürüz", "sonra görüşürüz", "güle güle"));
        if (answer == 1)
        {
            messageToSend = "görüşürüz~";
        }
        else if (answer == 2)
        {
            messageToSend = "sonra görüşürüz~";
        }
        else if (answer == 3)
        {
            messageToSend = "güle güle~";
        }
        yield return StartCoroutine(dmb.WriteText(messageToSend, false));
        // The away text is sent with an extra 2f argument, then the status is updated to match.
        yield return StartCoroutine(dmb.SendChatMessage(ChatValues.AwayText, ChatMessageType.OtherAway, 2f));
        // Updated together with the buddy list so that the info panel shows Away after the
        // conversation ends.
        currentStatus = BuddyStatus.Away;
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Away);
        // The level is recorded and the completion achievement set before the delay, so both are
        // stored before the scene changes.
        ChatValues.SetCurrentLevel(2);
        SetCompletionAchievement(2);
        // Leaves the final away message visible for 2.5 seconds before the menu scene loads.
        yield return new WaitForSeconds(2.5f);
        LoadingScreenBehavior.Instance.LoadMenuScene(false);
    }
    #endregion
    #region Callback Functions
    /// <summary>
    /// Called for a choice button press. It only stores the index; ScriptRunner reads it after its
    /// pending WaitOnAnswer.
    /// </summary>
    public override void DidPressTextButton(int index)
    {
        answer = index;
    }

    /// <summary>
    /// Rebuilds the other user's info with the same format string, letter choice and colour as
    /// SetUpBuddyList, but uses currentStatus so the panel shows Offline, Online or Away depending
    /// on how far the script has run.
    /// </summary>
    public override void DidPressInfoButton()
    {
        string gotParty = ChatValues.Chapter1WentToParty ? "b" : "t";
        BuddyInfoBehavior.Instance.SetUp(ChatValues.OtherUsername, string.Format(ChatValues.Script2BuddyInfo, gotParty), ChatValues.ColorFromRGB(64, 51, 66), currentStatus, null);
        BuddyInfoBehavior.Instance.Show();
    }
    #endregion
}
