/*
 * Runs one scripted chat scene. SetUpBuddyList fills the buddy list, and PlayScript switches the
 * task bar and display, sets the icons and starts ScriptRunner. ScriptRunner is a single coroutine
 * that cycles through timed waits, incoming messages and three-way player choices, then signs the
 * other user out and loads the menu scene. DidPressTextButton stores each choice in the inherited
 * answer field, and ScriptRunner reads that field after every WaitOnAnswer. Branches depend on
 * those answers and on flags read from ChatValues, and the scene writes its own outcome flags back
 * to ChatValues. The currentStatus field tracks the other user's status so that DidPressInfoButton
 * can show it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This subclass of BaseScriptBehavior supplies this scene's overrides. It calls StartCoroutine,
/// WaitOnAnswer and SetCompletionAchievement and reads answer and dmb, none of which are declared
/// in this class.
/// </summary>
public class Chapter4ScriptBehavior : BaseScriptBehavior
{
    /// <summary>
    /// This is the other user's status as the info panel shows it. It holds BuddyStatus's default
    /// value until the sign-in message has been sent, becomes Online right after that and Away at
    /// the very end. Each change is made right before the matching ChangeBuddyStatus call, so the
    /// panel and the list row agree.
    /// </summary>
    private BuddyStatus currentStatus;
    /// <summary>
    /// Adds the rows in a fixed order. The other user comes first and is marked Offline, so the
    /// sign-in in ScriptRunner can flip it to Online. Five named buddies follow, each with info
    /// text, an RGB color and a starting status. Five offline-only rows that take just a name come
    /// last.
    /// </summary>
    public override void SetUpBuddyList()
    {
        // The instance is fetched once, so every row below is added through the same
        // BuddyListBehavior.
        BuddyListBehavior buddyListBehavior = BuddyListBehavior.Instance;
        // The info text and the color 37, 12, 49 are passed again in DidPressInfoButton, so the
        // info panel matches this row. Change both places together.
        buddyListBehavior.AddBuddyRow(ChatValues.OtherUsername, ChatValues.Script4BuddyInfo, ChatValues.ColorFromRGB(37, 12, 49), BuddyStatus.Offline);
        // BradUsername starts Online. ScriptRunner sets it to Away partway through the chat,
        // whichever path the player takes.
        buddyListBehavior.AddBuddyRow(ChatValues.BradUsername, ChatValues.Script4BradInfo, ChatValues.ColorFromRGB(255, 230, 230), BuddyStatus.Online);
        buddyListBehavior.AddBuddyRow(ChatValues.TravisUsername, ChatValues.Script4TravisInfo, ChatValues.ColorFromRGB(171, 230, 255), BuddyStatus.Online);
        // JulieUsername starts Online and is set Away later, but only on paths where the player
        // keeps talking.
        buddyListBehavior.AddBuddyRow(ChatValues.JulieUsername, ChatValues.Script4JulieInfo, ChatValues.ColorFromRGB(82, 9, 144), BuddyStatus.Online);
        buddyListBehavior.AddBuddyRow(ChatValues.MikeUsername, ChatValues.Script4MikeInfo, ChatValues.ColorFromRGB(215, 215, 215), BuddyStatus.Online);
        // EmmaUsername is the only row here that starts Away, and the only one given an away
        // message as a fifth argument (ChatValues.Script4EmmaAway). Nothing in this script changes
        // its status afterwards.
        buddyListBehavior.AddBuddyRow(ChatValues.EmmaUsername, ChatValues.Script4EmmaInfo, ChatValues.ColorFromRGB(0, 14, 48), BuddyStatus.Away, ChatValues.Script4EmmaAway);
        // Offline-only rows take a literal name with no info, color or status, and ScriptRunner
        // never touches them.
        buddyListBehavior.AddOfflineOnlyBuddyRow("ActualSun8");
        buddyListBehavior.AddOfflineOnlyBuddyRow("CooknServe");
        buddyListBehavior.AddOfflineOnlyBuddyRow("DarkDunJin");
        buddyListBehavior.AddOfflineOnlyBuddyRow("KingCounting");
        buddyListBehavior.AddOfflineOnlyBuddyRow("Shroomz11");
    }

    /// <summary>
    /// This is the entry point for the scene. It puts the task bar in BuddyList state, shows the
    /// list, sets two buddy icons (the player's from ChatValues and a fixed BuddyIconType) and
    /// starts ScriptRunner. The method returns at once, and everything after it runs in the
    /// coroutine over later frames.
    /// </summary>
    public override void PlayScript()
    {
        TaskBarBehavior.Instance.SetState(TaskBarState.BuddyList);
        BuddyListBehavior.Instance.Show();
        // The player's icon comes from ChatValues, so it follows whatever the player chose there.
        // The other icon is fixed for this scene.
        DisplayManagerBehavior.Instance.SetBuddyIcons(ChatValues.GetPlayerBuddyIcon(), BuddyIconType.EmilyDeathCab);

        // StartCoroutine ties ScriptRunner to this component. In Unity the coroutine stops if the
        // GameObject is deactivated or destroyed, and then the rest of the scene, including the
        // sign-out and the menu load, would not run.
        StartCoroutine(ScriptRunner());
    }

    /// <summary>
    /// This coroutine drives the whole conversation. Each nested step is started with
    /// StartCoroutine and awaited with yield return, so steps never overlap: waiting actions, an
    /// incoming message, a choice prompt, then the player's written reply. playerResponse is reused
    /// both for the player's reply and for the other side's next line, so each value is set right
    /// before the call that uses it.
    /// </summary>
    IEnumerator ScriptRunner()
    {
        // Every choice chain below handles only answer values 1, 2 and 3. Any other value leaves
        // this variable holding its earlier text, which before the first prompt is this empty
        // string.
        string playerResponse = string.Empty;

        // Two seconds pass with only the buddy list on screen before the chat view opens.
        yield return new WaitForSeconds(2.0f);

        // Switches from the list to the chat view in three steps: task bar state, list hidden,
        // display shown. All three happen before the first message is sent.
        TaskBarBehavior.Instance.SetState(TaskBarState.BuddyListChat);
        BuddyListBehavior.Instance.Hide();
        DisplayManagerBehavior.Instance.Show();

        // The sign-in message is awaited before the status changes, so the list shows the other
        // user as Online only after that text has been sent.
        yield return StartCoroutine(dmb.SendChatMessage(ChatValues.SignInText, ChatMessageType.OtherSignIn));
        // currentStatus changes in step with the list row, so from here on the info panel reports
        // Online.
        currentStatus = BuddyStatus.Online;
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Online);
        yield return new WaitForSeconds(1.0f);
        // ShowWaitingActions takes a list of steps, each a WaitingActionType and a number of
        // seconds. Here a single 1.0 second Typing step comes before the first message.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.0f) }));
        yield return StartCoroutine(dmb.SendChatMessage("hey.", ChatMessageType.OtherMessage));
        // WaitOnAnswer receives the three button labels. After it finishes, answer holds the index
        // that DidPressTextButton stored, and the chain below treats 1, 2 and 3 as the first,
        // second and third label. The text passed to WriteText is chosen separately, so a label
        // and its written reply do not have to match.
        yield return StartCoroutine(WaitOnAnswer("merhaba", " hey!", "yo yo."));
        if (answer == 1)
        {
            // Every reply the player writes in this method ends with a tilde. Lines the other side
            // sends through SendChatMessage never do.
            playerResponse = "merhaba.~";
        }
        else if (answer == 2)
        {
            playerResponse = "hey!~";
        }
        else if (answer == 3)
        {
            playerResponse = "yo yo.~";
        }
        // Only this first WriteText call passes true as a second argument. Every later reply uses
        // the one-argument form.
        yield return StartCoroutine(dmb.WriteText(playerResponse, true));

        // The listed durations add up to 1.5 + 2.0 + 0.5 = 4.0 seconds of idle and typing before
        // the next message.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
        // From here every exchange follows the same pattern: a wait list, SendChatMessage with
        // OtherMessage, WaitOnAnswer, a chain that maps answer to reply text, then WriteText.
        yield return StartCoroutine(dmb.SendChatMessage("son konuşmamızın üzerinden bayağı bir süre geçtiğini biliyorum.", ChatMessageType.OtherMessage));
        yield return StartCoroutine(WaitOnAnswer("sorun değil", "endişelenme!", "her neyse"));
        if (answer == 1)
        {
            playerResponse = "sorun değil~";
        }
        else if (answer == 2)
        {
            playerResponse = "endişelenme!~";
        }
        else if (answer == 3)
        {
            playerResponse = "her neyse~";
        }
        yield return StartCoroutine(dmb.WriteText(playerResponse));

        // These four steps, 1.5 + 0.5 + 0.5 + 1.5 = 4.0 seconds, show two separate typing bursts
        // with an idle gap between them.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
        yield return StartCoroutine(dmb.SendChatMessage("son zamanlarda çok şey yaşadım.", ChatMessageType.OtherMessage));
        yield return StartCoroutine(WaitOnAnswer("ne gibi?", "her şey yolunda mı?", "neler oldu?"));
        if (answer == 1)
        {
            playerResponse = "ne gibi?~";
        }
        else if (answer == 2)
        {
            playerResponse = "her şey yolunda mı?~";
        }
        else if (answer == 3)
        {
            playerResponse = "neler oldu?~";
        }
        // answer still holds this prompt's choice, and the test below uses it to pick the other
        // side's follow-up before the next WaitOnAnswer overwrites it.
        yield return StartCoroutine(dmb.WriteText(playerResponse));

        // Choice 2 gets its own line. Choices 1 and 3, and any other value, fall to the else line.
        if (answer == 2)
        {
            playerResponse = "evet, her şey yolunda.";
        }
        else
        {
            playerResponse = "zihnimi kurcalayan bazı şeyler var.";
        }
        // Idle 1.0 plus typing 2.0 adds up to 3.0 seconds before the follow-up chosen above is
        // sent.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
        yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));
        // This wait list is awaited before the status change below, so the change happens during
        // an idle moment rather than while a message is being sent.
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
        // Changes BradUsername to Away with the message ChatValues.Script4BradAway. The fourth
        // argument true is passed for these mid-chat changes of other buddies, but not for the
        // other user's changes at sign-in and sign-out. This runs on every path, before the player
        // can refuse.
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.BradUsername, BuddyStatus.Away, ChatValues.Script4BradAway, true);
        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
        yield return StartCoroutine(dmb.SendChatMessage("bu konuda bir şeyler konuşabiliriz diye umuyorum.", ChatMessageType.OtherMessage));
        // Labels 1 and 3 end in a space. Only the index is compared, so the labels do not affect
        // which branch runs.
        yield return StartCoroutine(WaitOnAnswer("elbette ", "evet, tabii ki", "bilemiyorum "));
        if (answer == 1)
        {
            playerResponse = "elbette~";
        }
        else if (answer == 2)
        {
            playerResponse = "evet, tabii ki~";
        }
        else if (answer == 3)
        {
            playerResponse = "bilmiyorum~";
        }
        yield return StartCoroutine(dmb.WriteText(playerResponse));

        // Defaults to true. The player refuses only by picking 3 here and then 2 or 3 at the next
        // prompt. For example, answering 3 then 1 sets it back to true, and answering 1 or 2 here
        // skips the block below and keeps it true.
        bool playerWillTalk = true;
        // This is the refusal sub-branch. The other side asks once more, and the player may end
        // the conversation early.
        if (answer == 3)
        {
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("lütfen, üzerinden zaman geçtiğini biliyorum ama bunu yapmalıyım.", ChatMessageType.OtherMessage));
            // The three answers here decide the rest of the scene: 1 rejoins the main
            // conversation, while 2 and 3 each lead to a short ending.
            yield return StartCoroutine(WaitOnAnswer("tamam, ne oldu?", "şu an konuşamıyorum", "konuşmak istemiyorum "));
            if (answer == 1)
            {
                playerResponse = "tamam, ne oldu?~";
            }
            else if (answer == 2)
            {
                playerResponse = "şu an konuşamıyorum.~";
            }
            else if (answer == 3)
            {
                playerResponse = "konuşmak istemiyorum.~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            // Only answer 1 keeps the conversation going. Answers 2 and 3 both set false, and each
            // adds its own closing lines below.
            playerWillTalk = answer == 1;

            // Path for answer 2: asks what the player is busy with, records that choice, shows a
            // status label, then sends two closing messages before execution falls through to the
            // shared sign-out.
            if (answer == 2)
            {
                // Idle 1.5, typing 0.5, idle 0.5 and typing 1.0 add up to 3.5 seconds before the
                // question.
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                yield return StartCoroutine(dmb.SendChatMessage("tamam, ne ile meşgulsün?", ChatMessageType.OtherMessage));
                yield return StartCoroutine(WaitOnAnswer("ev ödevi", "takılacağım", "bazı işler"));
                if (answer == 1)
                {
                    playerResponse = "ev ödevi yapacağım.~";
                }
                else if (answer == 2)
                {
                    playerResponse = "arkadaşlarla takılacağım.~";
                }
                else if (answer == 3)
                {
                    playerResponse = "bazı işleri halletmeliyim.~";
                }
                yield return StartCoroutine(dmb.WriteText(playerResponse));

                // Stores the raw index 1, 2 or 3 from this prompt. Chapter4TypeOfExcuse is written
                // only on this path. Every other path leaves it at whatever value ChatValues
                // already held.
                ChatValues.Chapter4TypeOfExcuse = answer;
                // The status label is shown after the reply is written, the same order used at the
                // other status labels in this method.
                dmb.ShowStatusLabel("bir bahane bulmayı seçtin");

                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                // Two messages are each preceded by their own wait list. With no prompt after
                // them, control goes straight on to the flag write and the sign-out.
                yield return StartCoroutine(dmb.SendChatMessage("tamam, sonra konuşuruz.", ChatMessageType.OtherMessage));
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage("hoşça kal.", ChatMessageType.OtherMessage));
            }
            else if (answer == 3)
            {
                // Path for answer 3: the status label comes first, then one message. No further
                // prompt follows.
                dmb.ShowStatusLabel("konuşmamayı seçtin");

                // This six-step list has a Deleting step between two typing bursts, and its
                // durations add up to 1.5 + 1.0 + 0.5 + 1.0 + 1.0 + 1.5 = 6.5 seconds.
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Deleting, 1.0f), new WaitingAction(WaitingActionType.Idle, 1.0f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage("bilirsin, bazen empati yapmak gerekir.", ChatMessageType.OtherMessage));
            }
        }
        // Written on every path once the refusal branch has settled playerWillTalk. When the value
        // is false, the whole conversation block below is skipped and execution goes straight to
        // the sign-out.
        ChatValues.Chapter4PlayerTalkedToEmily = playerWillTalk;

        // secondaryText holds the other side's second line when two lines are sent back to back,
        // and choseText holds a status label for a choice. Both start empty because some branches
        // never assign them.
        string secondaryText = string.Empty;
        string choseText = string.Empty;

        // This main conversation runs when the player did not refuse. It splits on
        // ChatValues.Chapter3EmilyVisited, and the two sides rejoin for a shared series of
        // questions that ends in a goodbye.
        if (playerWillTalk)
        {
            // The label is shown before any message of this block, so it appears as soon as the
            // refusal prompt has been passed or skipped.
            dmb.ShowStatusLabel("emily ile konuşmayı seçtin");

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
            yield return StartCoroutine(dmb.SendChatMessage("aramız biraz garip gibi hissediyorum.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("sen de böyle mi hissediyorsun?", ChatMessageType.OtherMessage));
            // This answer only chooses the reply text and is not stored or tested later.
            yield return StartCoroutine(WaitOnAnswer("ben de garip hissediyorum", "öyle düşünmüyorum", "hiç fark etmedim"));
            if (answer == 1)
            {
                playerResponse = "ben de garip hissediyorum~";
            }
            else if (answer == 2)
            {
                playerResponse = "öyle düşünmüyorum~";
            }
            else if (answer == 3)
            {
                playerResponse = "hiç fark etmedim~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("sanırım geçen sene yüzünden.", ChatMessageType.OtherMessage));

            // Visited branch: it splits again on two earlier-chapter flags, which are copied into
            // locals below.
            if (ChatValues.Chapter3EmilyVisited)
            {
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage("seni ziyaret ettikten sonra garip şeyler oldu.", ChatMessageType.OtherMessage));
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                // The player's name comes from ChatValues and is lower-cased before being joined
                // to the rest of the message, whose own text is all lowercase.
                yield return StartCoroutine(dmb.SendChatMessage(ChatValues.GetPlayerName().ToLower() + " bana karşı dürüst ol lütfen.", ChatMessageType.OtherMessage));

                // didEmilyHookUp is the negation of Chapter3EstablishedBoundaries, so a false flag
                // there selects the longer branch below. didDrink is copied unchanged. Both are
                // read once at this point and used for the rest of the visited branch.
                bool didEmilyHookUp = !ChatValues.Chapter3EstablishedBoundaries;
                bool didDrink = ChatValues.Chapter3WillDrinkTogether;

                // This runs when boundaries were not established. The other side recounts the
                // visit using Chapter3TypeOfWeekend and didDrink, which together choose one of six
                // text pairs, then asks about the drinking.
                if (didEmilyHookUp)
                {
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("birlikte takılmayımı planlamıştın?", ChatMessageType.OtherMessage));
                    // The chosen index is only tested once below, to choose the wording of the
                    // next line.
                    yield return StartCoroutine(WaitOnAnswer("bunun mümkün olduğunu düşünüyordum", "gerçekten yapacağımızı umuyordum", "bunu planlamamıştım"));
                    if (answer == 1)
                    {
                        playerResponse = "bunun mümkün olduğunu düşünüyordum~";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "gerçekten yapacağımızı umuyordum~";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "bunu planlamamıştım~";
                    }
                    yield return StartCoroutine(dmb.WriteText(playerResponse));

                    // ShowRememberLabel comes right after the written reply, which is where every
                    // call to it in this method sits.
                    dmb.ShowRememberLabel();

                    // Choice 3 gets a version with an extra opening word. Both versions begin with
                    // a space, which is sent as part of the message.
                    playerResponse = answer == 3 ? " tamam, geçmişe bakıldığında her şey çok iyi planlanmış gibi görünüyor." : " geçmişe bakıldığında her şey çok iyi planlanmış gibi görünüyor.";
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                    yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));

                    // Values 1, 2 and 3 choose the summary. Any other value leaves playerResponse
                    // as the line just sent and secondaryText empty, and both are still sent
                    // below. For example, 2 with didDrink true sends the party line and then the
                    // line about drinking.
                    int typeOfVisit = ChatValues.Chapter3TypeOfWeekend;
                    if (typeOfVisit == 1)
                    {
                        playerResponse = " yani bütün vaktimizi senin yurdunda takılarak geçirdik.";
                        // Within each visit type, didDrink picks only secondaryText.
                        // playerResponse depends on the visit type alone.
                        if (didDrink)
                        {
                            secondaryText = "geceleri birlikte takıldık içtik.";
                        }
                        else
                        {
                            secondaryText = "yiyecek ve bir şeyler almaya birlikte gittik.";
                        }
                    }
                    else if (typeOfVisit == 2)
                    {
                        playerResponse = "her gece partilere gittik.";
                        if (didDrink)
                        {
                            secondaryText = " ikimiz de çok içtik.";
                        }
                        else
                        {
                            secondaryText = "ve sonra geceyi geçirmek için yurda geri döndük.";
                        }
                    }
                    else if (typeOfVisit == 3)
                    {
                        playerResponse = "demek istediğim, kampüs çevresinde arkadaşlarınla takıldık.";
                        if (didDrink)
                        {
                            secondaryText = "sonra senin yurduna dönüp içtik.";
                        }
                        else
                        {
                            secondaryText = "ve sonra geceyi geçirmek için yurda geri döndük.";
                        }
                    }

                    // Sends the pair chosen above, playerResponse first and then secondaryText
                    // after a second wait list.
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
                    yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage(secondaryText, ChatMessageType.OtherMessage));

                    // Both sub-branches leave a playerResponse and secondaryText pair set, so the
                    // shared send code after this if/else works whichever one ran.
                    if (didDrink)
                    {
                        // The typing, a Deleting step, then more typing come before the question.
                        // The same list is used in the else sub-branch.
                        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Deleting, 1.0f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                        yield return StartCoroutine(dmb.SendChatMessage("gerçekten sarhoş olmayı istemiş miydin?", ChatMessageType.OtherMessage));
                        // Every reply below ends with the same clause. Only the opening words
                        // follow the choice.
                        yield return StartCoroutine(WaitOnAnswer("tabii ki hayır!", "ben de sarhoş oldum.", "sadece eğlenmek istedim "));
                        if (answer == 1)
                        {
                            playerResponse = "tabii ki hayır! sadece çok içtik ama bağlanmak istediğini bilmiyordum.~";
                        }
                        else if (answer == 2)
                        {
                            playerResponse = "hayır! ben de içmek istedim ama bağlanmak istediğini bilmiyordum.~";
                        }
                        else if (answer == 3)
                        {
                            playerResponse = "sadece eğlenmek istedim ama bağlanmak istediğini bilmiyordum.~";
                        }
                        yield return StartCoroutine(dmb.WriteText(playerResponse));

                        dmb.ShowRememberLabel();

                        // Answers 1 and 2 share one pair, and answer 3 gets the other. The pair is
                        // sent after the if/else, not here.
                        playerResponse = answer != 3 ? "ben sadece" : "biliyorum, bende. ben sadece";
                        secondaryText = answer != 3 ? "anlamaya çalışıyorum." : "bilmiyorum";
                    }
                    else
                    {
                        // This path runs when boundaries were not established and there was no
                        // drinking. It asks a different question but ends the same way, by setting
                        // a pair for the shared send.
                        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Deleting, 1.0f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                        yield return StartCoroutine(dmb.SendChatMessage("ne kadar savunmasız olduğumu anlamış olmalısın.", ChatMessageType.OtherMessage));
                        yield return StartCoroutine(WaitOnAnswer("bilmiyordum", "bunun bir sorun olabileceğini düşünmedim", "sadece eğlenmek istedim "));
                        if (answer == 1)
                        {
                            playerResponse = "bilmiyordum. iyi görünüyordun ama bağlanmak istediğini bilmiyordum.~";
                        }
                        else if (answer == 2)
                        {
                            playerResponse = "biliyordum. bunun bir sorun olabileceğini düşünmedim ama bağlanmak istediğini bilmiyordum.~";
                        }
                        else if (answer == 3)
                        {
                            playerResponse = "sadece eğlenmek istedim ama bağlanmak istediğini bilmiyordum.~";
                        }
                        yield return StartCoroutine(dmb.WriteText(playerResponse));

                        dmb.ShowRememberLabel();

                        // Each answer sets its own opening line, and the final else also catches
                        // any value other than 1 or 2.
                        if (answer == 1)
                        {
                            playerResponse = "tamam, ben sadece";
                            secondaryText = "bilmiyorum.";
                        }
                        else if (answer == 2)
                        {
                            playerResponse = "sorun değil. Ben sadece";
                            secondaryText = "bilmiyorum";
                        }
                        else
                        {
                            playerResponse = "bende, ben sadece";
                            secondaryText = "bilmiyorum";
                        }
                    }

                    // Sends the pair from whichever drink sub-branch ran. The second wait list has
                    // a Deleting step between typing bursts before secondaryText goes out.
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.0f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Deleting, 1.0f), new WaitingAction(WaitingActionType.Idle, 1.0f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                    yield return StartCoroutine(dmb.SendChatMessage(secondaryText, ChatMessageType.OtherMessage));
                }
                else
                {
                    // Branch where boundaries were established: asks about feelings, then picks
                    // one of two follow-up questions depending on whether that answer was 3.
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("ziyaret ettiğimde bana karşı hislerin var mıydı?", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(WaitOnAnswer("seni gerçekten seviyordum", "belki, bilmiyorum", "hayır, pek sayılmaz"));
                    if (answer == 1)
                    {
                        playerResponse = "evet, seni gerçekten sevdim.~";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "belki, daha karmaşık bilmiyorum.~";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "hayır, gerçekten değil.~";
                    }
                    yield return StartCoroutine(dmb.WriteText(playerResponse));

                    // Answers 1 and 2 both lead to the same follow-up question, and only 3 takes
                    // the other. Both follow-ups end with ShowRememberLabel.
                    if (answer != 3)
                    {
                        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                        yield return StartCoroutine(dmb.SendChatMessage("o zaman neden aramızda bir şey olmadı?", ChatMessageType.OtherMessage));
                        // As in every reply chain here, label 3 carries only the shared tail
                        // clause, while 1 and 2 put their own phrase in front of it.
                        yield return StartCoroutine(WaitOnAnswer("işleri berbat etmek istemedim", "belki uygun bir zaman değildi", "bilemiyorum "));
                        if (answer == 1)
                        {
                            playerResponse = "işleri berbat etmek istemedim. bir hamle yapmalıydın bilemiyorum.~";
                        }
                        else if (answer == 2)
                        {
                            playerResponse = "belki uygun bir zaman değildi. bir hamle yapmalıydın bilemiyorum.~";
                        }
                        else if (answer == 3)
                        {
                            playerResponse = "bir hamle yapmalıydın bilemiyorum.~";
                        }
                        yield return StartCoroutine(dmb.WriteText(playerResponse));

                        dmb.ShowRememberLabel();
                    }
                    else
                    {
                        yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                        yield return StartCoroutine(dmb.SendChatMessage("o zaman neden gelip ziyaret etmemi söyledin?", ChatMessageType.OtherMessage));
                        yield return StartCoroutine(WaitOnAnswer("çünkü sen istedin", "bir arkadaşa ihtiyacın vardı", "bilemiyorum "));
                        if (answer == 1)
                        {
                            playerResponse = "çünkü sen istedin. ben daha fazlası olmak istememiştim.~";
                        }
                        else if (answer == 2)
                        {
                            playerResponse = "bir arkadaşa ihtiyacın vardı. ben daha fazlası olmak istememiştim.~";
                        }
                        else if (answer == 3)
                        {
                            playerResponse = "ben daha fazlası olmak istememiştim.~";
                        }
                        yield return StartCoroutine(dmb.WriteText(playerResponse));

                        dmb.ShowRememberLabel();
                    }

                    // These two messages close this sub-branch whatever the player answered
                    // before.
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("sana çok şey kattım.", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Deleting, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("ve sonunda hayatımızın düzene girdiğini hissettim.", ChatMessageType.OtherMessage));
                }

                // The first button label depends on didEmilyHookUp && didDrink, the same condition
                // tested in the chain below, so the written reply matches the label shown. For
                // example, boundaries false with drinking true gives the first label, and any
                // other combination gives the other one.
                playerResponse = didEmilyHookUp && didDrink ? "bağlanmak mı istedin?" : "ziyaret ettiğine pişman mısın?";
                yield return StartCoroutine(WaitOnAnswer(playerResponse, "kötü zaman mı geçirdin?", "yanlış bir şey mi yaptım?"));
                if (answer == 1)
                {
                    // Besides the reply, each case sets choseText, which is shown as a status
                    // label once the reply has been written.
                    if (didEmilyHookUp && didDrink)
                    {
                        playerResponse = "bağlanmak mı istedin?~";
                        choseText = "ona duygularını sormayı seçtin";
                    }
                    else
                    {
                        playerResponse = "ziyaret ettiğine pişman mısın?~";
                        choseText = "ona pişman olup olmadığını sormayı seçtin";
                    }
                }
                else if (answer == 2)
                {
                    playerResponse = "kötü zaman mı geçirdin?~";
                    choseText = "ona ziyaretini sormayı seçtin";
                }
                else if (answer == 3)
                {
                    playerResponse = "yanlış bir şey mi yaptım?~";
                    choseText = "ona kendin hakkında soru sormayı seçtin";
                }
                yield return StartCoroutine(dmb.WriteText(playerResponse));

                dmb.ShowStatusLabel(choseText);

                // answer still holds the choice from the prompt above, because no other prompt
                // runs in between.
                if (answer == 1)
                {
                    // Repeats the same combined condition as the label, so the other side's answer
                    // fits the question the player actually saw.
                    playerResponse = (didEmilyHookUp && didDrink) ? "hayır, ama öyle yaptığımı sanıyorum." : "hayır, pişman değilim.";
                }
                else if (answer == 2)
                {
                    playerResponse = "hayır, iyi zaman geçirdim.";
                }
                else if (answer == 3)
                {
                    playerResponse = "hayır.";
                }
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));

                // secondaryText is the same in both cases. Only playerResponse depends on
                // didEmilyHookUp.
                if (didEmilyHookUp)
                {
                    playerResponse = "olaylar çok hızlı bir şekilde gelişti.";
                    secondaryText = "kendimi farklı hissetmemi sağladı.";
                }
                else
                {
                    playerResponse = "o zaman vakti gelmiş gibi hissediyordum.";
                    secondaryText = "kendimi farklı hissetmemi sağladı.";
                }
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
                yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                // Sets JulieUsername to Away with ChatValues.Script4JuleAway between the two
                // lines. The other branch makes the same call at the same point, so both routes
                // change it.
                BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.JulieUsername, BuddyStatus.Away, ChatValues.Script4JuleAway, true);
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                yield return StartCoroutine(dmb.SendChatMessage(secondaryText, ChatMessageType.OtherMessage));
            }
            else
            {
                // Branch where there was no visit: two messages and a prompt, then lines chosen by
                // ChatValues.Chapter3TypeRejectReasoning.
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage("ayrıldığımdan beri işler garipti.", ChatMessageType.OtherMessage));
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage("ziyaret etmek istediğimden beri.", ChatMessageType.OtherMessage));
                yield return StartCoroutine(WaitOnAnswer("üzgünüm", "evet demediğime pişmanım", "bu kötü bir fikir olurdu"));
                if (answer == 1)
                {
                    playerResponse = "üzgünüm.~";
                }
                else if (answer == 2)
                {
                    playerResponse = "evet demediğime pişmanım.~";
                }
                else if (answer == 3)
                {
                    playerResponse = "bu kötü bir fikir olurdu.~";
                }
                yield return StartCoroutine(dmb.WriteText(playerResponse));

                // Answers 1 and 2 share a reply, and answer 3 gets the other.
                playerResponse = answer != 3 ? "sorun değil, neyse ne." : "öyle diyorsan.";
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));

                // Values 1, 2 and 3 each ask about a different reason and set a playerResponse and
                // secondaryText pair. Any other value skips the questions: playerResponse keeps
                // the line just sent, so the send below repeats it, and secondaryText stays empty
                // from its initialization, so the second send is skipped.
                int rejectReason = ChatValues.Chapter3TypeRejectReasoning;
                if (rejectReason == 1)
                {
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("o gece sorduğumda, işleri karmaşık bir hale getireceğini söylemiştin.", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("ne demek istedin?", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(WaitOnAnswer("ben sadece arkadaş olmak istemiştim ", "bir şey olacağından endişelendim", "yeni ayrılmıştın"));
                    if (answer == 1)
                    {
                        playerResponse = "ben sadece arkadaş olmak istemiştim.~";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "bir şey olacağından endişelendim.~";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "yeni ayrılmıştın.~";
                    }
                    yield return StartCoroutine(dmb.WriteText(playerResponse));

                    dmb.ShowRememberLabel();

                    if (answer == 1)
                    {
                        playerResponse = "ve her şeyden daha çok bir arkadaşa ihtiyacım vardı.";
                        // An empty string here makes the IsNullOrEmpty check after the reason
                        // chain skip the second message for this choice.
                        secondaryText = "";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "ne gibi? tek istediğim, aklımı bir şeylerden uzak tutan bir arkadaştı.";
                        secondaryText = "";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "bu yüzden uzaklaşmak istedim.";
                        secondaryText = "bu yüzden bir arkadaşa ihtiyacım vardı.";
                    }
                }
                else if (rejectReason == 2)
                {
                    // This reason uses the same structure as reason 1, and all three of its
                    // answers set a non-empty secondaryText.
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("o gece sorduğumda, bunun iyi bir zaman olmadığını söyledin.", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("ne demek istedin?", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(WaitOnAnswer("zaten planlarım vardı", "işleri berbat etmek istemedim", "yeni ayrılmıştın"));
                    if (answer == 1)
                    {
                        playerResponse = "benim zaten emma ile planlarım vardı.~";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "arkadaşlığımızı berbat etmek istemedim.~";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "yeni ayrılmıştın.~";
                    }
                    yield return StartCoroutine(dmb.WriteText(playerResponse));

                    dmb.ShowRememberLabel();

                    if (answer == 1)
                    {
                        playerResponse = "benimle onun arasında seçim yapmak zorunda değildin.";
                        secondaryText = "tek istediğim bir arkadaştı.";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "tek istediğim bir arkadaştı.";
                        secondaryText = "Bunun işleri nasıl mahvedebileceğini anlamıyorum.";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "bu yüzden uzaklaşmak istedim.";
                        secondaryText = "bu yüzden bir arkadaşa ihtiyacım vardı.";
                    }
                }
                else if (rejectReason == 3)
                {
                    // For reason 3, all three answers again set both lines.
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("o gece sorduğumda, sensiz daha iyi olacağımı söylemiştin.", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage("ne demek istedin?", ChatMessageType.OtherMessage));
                    yield return StartCoroutine(WaitOnAnswer("yeni arkadaşlar edinebilirsin", "bana ihtiyacın yoktu ", "sen güçlü bir kızsın"));
                    if (answer == 1)
                    {
                        playerResponse = "yeni arkadaşlar edinebileceğini biliyordum.~";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "bunu atlatmak için bana ihtiyacın yoktu.~";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "sen güçlü bir kızsın.~";
                    }
                    yield return StartCoroutine(dmb.WriteText(playerResponse));

                    dmb.ShowRememberLabel();

                    if (answer == 1)
                    {
                        playerResponse = "Yeni arkadaşlar edinmek istemedim.";
                        secondaryText = "Arkadaşım olmanı istedim.";
                    }
                    else if (answer == 2)
                    {
                        playerResponse = "Yardımına ihtiyacım yoktu.";
                        secondaryText = "ama güzel olurdu.";
                    }
                    else if (answer == 3)
                    {
                        playerResponse = "teşekkür ederim, ama yalnız olmak hala çok zor.";
                        secondaryText = "Gerçekten bir arkadaş işime yarardı.";
                    }
                }
                // Sends the pair from the reason chain. For example, reason 1 with answer 2 sends
                // one message, while reason 1 with answer 3 sends two.
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));

                // IsNullOrEmpty skips the second message when secondaryText is empty. An answer
                // under reason 1, or an unhandled reason value, can leave it empty.
                if (!string.IsNullOrEmpty(secondaryText))
                {
                    yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                    yield return StartCoroutine(dmb.SendChatMessage(secondaryText, ChatMessageType.OtherMessage));
                }

                // This is the closing question of the branch without a visit. Each case sets both
                // a reply and choseText.
                yield return StartCoroutine(WaitOnAnswer("bana hala kızgın mısın?", "şimdi ziyaret edebilirsin", "keşke bazı şeyleri değiştirebilseydim"));
                if (answer == 1)
                {
                    playerResponse = "bana hala kızgın mısın?~";
                    choseText = "kendin hakkında soru sormayı seçtin";
                }
                else if (answer == 2)
                {
                    playerResponse = "şimdi ziyaret edebilirsin.~";
                    choseText = "başka bir ziyaret önermeyi seçtin";
                }
                else if (answer == 3)
                {
                    playerResponse = "üzgünüm, keşke bazı şeyleri değiştirebilseydim.~";
                    choseText = "hatayı kabul etmeyi seçtin";
                }
                yield return StartCoroutine(dmb.WriteText(playerResponse));

                // The cases are tested in the order 1, 3, 2. They are mutually exclusive, so the
                // order does not change which one runs.
                if (answer == 1)
                {
                    playerResponse = "hiç kızmadım.";
                }
                else if (answer == 3)
                {
                    playerResponse = "Ben de istiyorum.";
                }
                else if (answer == 2)
                {
                    playerResponse = "Bunu yapmak istediğimi sanmıyorum.";
                }
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));

                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
                yield return StartCoroutine(dmb.SendChatMessage("Sanırım benim için orada olacağını düşündüm.", ChatMessageType.OtherMessage));
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
                // Sets JulieUsername to Away, mirroring the visited branch, between the last two
                // messages of this branch.
                BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.JulieUsername, BuddyStatus.Away, ChatValues.Script4JuleAway, true);
                yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.0f) }));
                yield return StartCoroutine(dmb.SendChatMessage("sadece farklı hissetmemi sağladı.", ChatMessageType.OtherMessage));

            }

            // Both branches rejoin here. From this point the prompts are the same whatever
            // happened in the earlier chapter.
            yield return StartCoroutine(WaitOnAnswer("kötü anlamda mı?", "farklı derken?", "özür dilerim."));
            if (answer == 1)
            {
                playerResponse = "kötü anlamda mı?~";
            }
            else if (answer == 2)
            {
                playerResponse = "farklı derken ne demek istedin?~";
            }
            else if (answer == 3)
            {
                playerResponse = "özür dilerim bu biraz tuhaf hissettirdi.~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            // The other side's reply uses the answer from the prompt just above.
            if (answer == 1)
            {
                playerResponse = "hayır, kötü anlamda değil. biraz değişik. bilemiyorum.";
            }
            else if (answer == 2)
            {
                playerResponse = "daha önce ki gibi.";
            }
            else if (answer == 3)
            {
                playerResponse = "sorun değil. keşke her şey farklı bir şekilde gerçekleşmiş olsaydı.";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));

            // From here on the pattern is prompt, written reply, then the other side's answer
            // chosen by the same index.
            yield return StartCoroutine(WaitOnAnswer("görüşmeye devam etmek istiyor musun?", "hala arkadaş mıyız?", "eskisi gibi olabilecek miyiz?"));
            if (answer == 1)
            {
                playerResponse = "görüşmeye devam etmek istiyor musun?~";
            }
            else if (answer == 2)
            {
                playerResponse = "hala arkadaş mıyız?~";
            }
            else if (answer == 3)
            {
                playerResponse = "eskisi gibi olacak mıyız?~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            if (answer == 1)
            {
                playerResponse = "evet, sanırım.";
            }
            else if (answer == 2)
            {
                playerResponse = "evet, en azından ben öyle düşünüyorum.";
            }
            else if (answer == 3)
            {
                playerResponse = "gerçekten bilemiyorum.";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
            yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));

            // Five steps end with an idle step after the last typing burst, 4.5 seconds in total.
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("şu anda işler benim için çok garip.", ChatMessageType.OtherMessage));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("benimle konuştuğun için teşekkürler.", ChatMessageType.OtherMessage));
            // Label 3 ends in a space. The written reply drops it and adds a period and a tilde.
            yield return StartCoroutine(WaitOnAnswer("evet, tabii.", "sorun yok", "her zaman konuşabiliriz "));
            if (answer == 1)
            {
                playerResponse = "evet, tabii.~";
            }
            else if (answer == 2)
            {
                playerResponse = "sorun yok.~";
            }
            else if (answer == 3)
            {
                playerResponse = "her zaman konuşabiliriz.~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
            yield return StartCoroutine(dmb.SendChatMessage("okul ve özel hayat nasıl gidiyor?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("güzel", "her şey yolunda", "sinir bozucu"));
            if (answer == 1)
            {
                playerResponse = "güzel, kolej uçuyor.~";
            }
            else if (answer == 2)
            {
                playerResponse = "her şey yolunda, aynı tas aynı hamam.~";
            }
            else if (answer == 3)
            {
                playerResponse = "sinir bozucu, bitmesine hazır değilim.~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Typing, 0.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("arkadaşın mike nasıl?", ChatMessageType.OtherMessage));
            // None of these three answers is stored. They only choose the reply text.
            yield return StartCoroutine(WaitOnAnswer("iyi", "o artık benim arkadaşım değil", "o benim için bir araçtı"));
            if (answer == 1)
            {
                playerResponse = "iyi, son zamanlarda okul ve diğer şeyler konusunda daha ciddiydi.~";
            }
            else if (answer == 2)
            {
                playerResponse = "o artık benim arkadaşım değil.~";
            }
            else if (answer == 3)
            {
                playerResponse = "o benim için bir araçtı.~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("insanlar değişince berbat oluyor.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 1.5f), new WaitingAction(WaitingActionType.Idle, 0.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("peki ya diğer arkadaşın emma?", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("bazen takılıyoruz", "onu bir süredir görmedim", "her zaman konuşuyoruz "));
            if (answer == 1)
            {
                playerResponse = "bazen takılıyoruz.~";
            }
            else if (answer == 2)
            {
                playerResponse = "onu bir süredir görmedim.~";
            }
            else if (answer == 3)
            {
                playerResponse = "her zaman konuşuyoruz.~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
            yield return StartCoroutine(dmb.SendChatMessage("o sıradan bir arkadaş mı?", ChatMessageType.OtherMessage));
            // Unlike most prompts in this block, this one's answer is written to ChatValues below.
            yield return StartCoroutine(WaitOnAnswer("daha fazlasını istiyorum", "belki de", "sıradan bir arkadaş"));
            if (answer == 1)
            {
                playerResponse = "daha fazlasını istiyorum~";
            }
            else if (answer == 2)
            {

                playerResponse = "belki de~";
            }
            else if (answer == 3)
            {
                playerResponse = "sıradan bir arkadaş~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            // Only choice 3 stores false, while 1 and 2 both store true. Chapter4PlayerLikesEmma
            // is written only when this block runs, so a player who refused leaves it at its
            // earlier value.
            ChatValues.Chapter4PlayerLikesEmma = answer != 3;

            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.0f) }));
            yield return StartCoroutine(dmb.SendChatMessage("peki.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.0f), new WaitingAction(WaitingActionType.Typing, 0.5f), new WaitingAction(WaitingActionType.Idle, 0.5f), new WaitingAction(WaitingActionType.Deleting, 0.5f), new WaitingAction(WaitingActionType.Typing, 0.5f) }));
            // Sets TravisUsername to Away with ChatValues.Script4TravisAway, between two wait
            // lists and before the next message.
            BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.TravisUsername, BuddyStatus.Away, ChatValues.Script4TravisAway, true);
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Typing, 1.0f) }));
            yield return StartCoroutine(dmb.SendChatMessage("aslında şu anda bunu yapabileceğimi sanmıyorum.", ChatMessageType.OtherMessage));
            yield return StartCoroutine(WaitOnAnswer("neyi?", "bir sorun mu var?", "ne demek istedin?"));
            if (answer == 1)
            {
                playerResponse = "neyi?~";
            }
            else if (answer == 2)
            {
                playerResponse = "bir sorun mu var?~";
            }
            else if (answer == 3)
            {
                playerResponse = "ne demek istedin?~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));

            // The other side's answer depends on the index from the prompt just above.
            if (answer == 1)
            {
                playerResponse = "konuşmaya devam etmeyi.";
            }
            else if (answer == 2)
            {
                playerResponse = "konuşmak biraz zor.";
            }
            else if (answer == 3)
            {
                playerResponse = "şu anda konuşmak biraz zor.";
            }
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage(playerResponse, ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 2.0f), new WaitingAction(WaitingActionType.Typing, 2.0f) }));
            yield return StartCoroutine(dmb.SendChatMessage("gitmem gerek şimdi", ChatMessageType.OtherMessage));
            yield return StartCoroutine(dmb.ShowWaitingActions(new List<WaitingAction>() { new WaitingAction(WaitingActionType.Idle, 1.5f), new WaitingAction(WaitingActionType.Typing, 1.5f) }));
            yield return StartCoroutine(dmb.SendChatMessage("sonra devam edebilir miyiz?", ChatMessageType.OtherMessage));
            // This is the last prompt. After the reply is written, control leaves the block for
            // the shared sign-out.
            yield return StartCoroutine(WaitOnAnswer("elbette ", "tabii ki", "tamam"));
            if (answer == 1)
            {
                playerResponse = "elbette görüşürüz~";
            }
            else if (answer == 2)
            {
                playerResponse = "tabii ki, görüşürüz.~";
            }
            else if (answer == 3)
            {
                playerResponse = "tamam, hoşça kal.~";
            }
            yield return StartCoroutine(dmb.WriteText(playerResponse));
        }

        // Shared ending for every path. The away text is sent with OtherAway and an extra 1.5f
        // argument, unlike the two-argument calls above.
        yield return StartCoroutine(dmb.SendChatMessage(ChatValues.AwayText, ChatMessageType.OtherAway, 1.5f));
        // currentStatus and the list row are both set to Away here, so the info panel and the list
        // agree after sign-out.
        currentStatus = BuddyStatus.Away;
        BuddyListBehavior.Instance.ChangeBuddyStatus(ChatValues.OtherUsername, BuddyStatus.Away);
        // Records level 4 and calls SetCompletionAchievement with the same number. Both happen
        // before the 2.5 second pause and the menu load.
        ChatValues.SetCurrentLevel(4);
        SetCompletionAchievement(4);
        yield return new WaitForSeconds(2.5f);
        // This is the final step, and nothing in this class runs after the menu scene is
        // requested.
        LoadingScreenBehavior.Instance.LoadMenuScene();

    }

    /// <summary>
    /// Called when a choice button is pressed. It stores index in answer, which ScriptRunner reads
    /// after each WaitOnAnswer. Only 1, 2 and 3 select a reply in those chains.
    /// </summary>
    public override void DidPressTextButton(int index)
    {
        answer = index;
    }

    /// <summary>
    /// Opens the info panel for the other user with the same info text and color as its buddy row
    /// and the current value of currentStatus. Pressing the button before sign-in therefore shows
    /// BuddyStatus's default value.
    /// </summary>
    public override void DidPressInfoButton()
    {
        BuddyInfoBehavior.Instance.SetUp(ChatValues.OtherUsername, ChatValues.Script4BuddyInfo, ChatValues.ColorFromRGB(37, 12, 49), currentStatus);
        BuddyInfoBehavior.Instance.Show();
    }
}
