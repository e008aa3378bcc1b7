/*
 * Runs the chat window's display: it shows and hides the panel through its alpha, applies and
 * stores the player's colors, fades status and hint labels, and plays typing as coroutines. Both
 * writers read a script in which '~' sends the text so far, '<' deletes a character and, in
 * ScriptedWriteText only, '#' plus a digit pauses. ScriptedWriteText plays a script on its own,
 * while WriteText advances it one character per player key press, tap or send, with
 * hold-to-repeat. DidPressSend and DidTapWindow are public flags that WriteText reads and clears
 * on every frame of its loop. Colors set through SetBuddyIcons or the Save methods are attached to
 * each player message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DisplayManagerBehavior : MonoBehaviour
{

    public UIPanel windowPanel;
    public TextFieldBehavior textWriter;
    public ChatWindowBehavior chatWindow;
    public TextButtonsBehavior textButtons;
    public UISprite playerIcon;
    public UISprite otherIcon;
    public UILabel rememberLabel;
    public UILabel typingLabel;
    public UILabel statusLabel;
    public UILabel instructionsLabel;

    /// <summary>
    /// Base delay in seconds. DeleteAllText waits this long, and a '#' pause is this times a digit,
    /// so "#4" waits 4 × 0.05 = 0.2 s.
    /// </summary>
    private float waitTime = 0.05f;
    /// <summary>
    /// Seconds without typing, at the start or end of a script, before WriteText fades in a hint.
    /// </summary>
    private float instructionsWaitTime = 5.0f;

    /// <summary>
    /// The last applied colors, held here because SendChatMessage passes them with every player
    /// message.
    /// </summary>
    private Color textColor = Color.black;
    private Color backColor = Color.white;

    public bool DidPressSend
    {
        get;
        set;
    }
    public bool DidTapWindow
    {
        get;
        set;
    }
    public bool IsShowing
    {
        get
        {
            // Only a fully opaque panel counts as showing. Show and Hide set the alpha to exactly
            // 1 or 0.
            return windowPanel.alpha == 1f;
        }
    }

    public void Show()
    {
        windowPanel.alpha = 1f;
    }
    public void Hide()
    {
        windowPanel.alpha = 0f;
    }

    #region Setup
    /// <summary>
    /// Besides the icons, this reapplies the colors stored in ChatValues as hex strings.
    /// </summary>
    public void SetBuddyIcons(BuddyIconType playerIconType, BuddyIconType otherIconType)
    {
        playerIcon.spriteName = ChatIcons.GetSpriteNameForBuddyIcon(playerIconType);
        otherIcon.spriteName = ChatIcons.GetSpriteNameForBuddyIcon(otherIconType);

        SetTextColor(ChatValues.ColorFromHex(ChatValues.PlayerTextColor));
        SetBackColor(ChatValues.ColorFromHex(ChatValues.PlayerBackgroundColor));
    }
    /// <summary>
    /// Stores the color as hex in ChatValues first, so that SetBuddyIcons can restore it later,
    /// then applies it.
    /// </summary>
    public void SaveTextColor(Color color)
    {
        ChatValues.PlayerTextColor = ChatValues.HexFromColor(color);

        SetTextColor(color);
    }
    /// <summary>
    /// Updates the field, the writer and the text buttons together, so the next sent message
    /// matches what the player sees.
    /// </summary>
    private void SetTextColor(Color color)
    {
        textColor = color;
        textWriter.SetTextColor(color);

        textButtons.SetColor(color);
    }
    public void SaveBackColor(Color color)
    {
        ChatValues.PlayerBackgroundColor = ChatValues.HexFromColor(color);

        SetBackColor(color);
    }
    private void SetBackColor(Color color)
    {
        backColor = color;
        textWriter.SetBackColor(color);
    }
    #endregion
    #region Status Label
    /// <summary>
    /// Each call starts a new fade, and earlier runs are not stopped, so overlapping calls each
    /// drive the alpha until they finish.
    /// </summary>
    public void ShowStatusLabel(string status)
    {
        statusLabel.text = status;
        StartCoroutine(ShowStatusRunner());
    }
    /// <summary>
    /// Holds full opacity for 2.5 s, then fades linearly over about 1 s (alpha = 1 − elapsed, so
    /// 0.6 after 0.4 s). The final assignment covers the last frame's overshoot.
    /// </summary>
    private IEnumerator ShowStatusRunner()
    {
        statusLabel.alpha = 1f;
        yield return new WaitForSeconds(2.5f);

        float time = 0f;
        while (time < 1f)
        {
            statusLabel.alpha = 1f - time;
            time += Time.deltaTime;
            yield return null;
        }
        statusLabel.alpha = 0f;
    }
    #endregion
    #region Remember Label

    public void ShowRememberLabel()
    {
        StartCoroutine(ShowRememberRunner());
    }
    /// <summary>
    /// Uses the same timing as the status label: a 2.5 s hold, then a 1 s linear fade.
    /// </summary>
    private IEnumerator ShowRememberRunner()
    {
        rememberLabel.alpha = 1f;
        yield return new WaitForSeconds(2.5f);

        float time = 0f;
        while (time < 1f)
        {
            rememberLabel.alpha = 1f - time;
            time += Time.deltaTime;
            yield return null;
        }
        rememberLabel.alpha = 0f;
    }

    #endregion

    #region Remote Activities
    /// <summary>
    /// Runs the actions in order. Each one sets the label by type, waits its duration and clears
    /// the label. Other action types change no text but still wait.
    /// </summary>
    public IEnumerator ShowWaitingActions(List<WaitingAction> actionList)
    {
        for (int i = 0; i < actionList.Count; i++)
        {
            WaitingAction action = actionList[i];
            if (action.ActionType == WaitingActionType.Typing)
            {
                typingLabel.text = ChatValues.OtherUsername + " yazıyor...";
            }
            else if (action.ActionType == WaitingActionType.Deleting)
            {
                typingLabel.text = ChatValues.OtherUsername + " siliyor...";
            }

            yield return new WaitForSeconds(action.ActionDuration);

            typingLabel.text = string.Empty;
        }
    }
    /// <summary>
    /// Player messages carry the stored colors, and every other type uses the chat window's own
    /// styling.
    /// </summary>
    public IEnumerator SendChatMessage(string text, ChatMessageType type, float waitTimeBefore = 0f)
    {
        yield return new WaitForSeconds(waitTimeBefore);

        if (type == ChatMessageType.PlayerMessage)
        {
            chatWindow.SendPlayerMessage(text, type, backColor, textColor);
        }
        else
        {
            chatWindow.SendChatMessage(text, type);
        }
    }
    /// <summary>
    /// Clears the whole line at once with a single backspace sound, rather than one character at a
    /// time.
    /// </summary>
    public IEnumerator DeleteAllText()
    {
        textWriter.ShowDisplay();
        SoundManagerBehavior.Instance.PlayBackspaceKeystroke();
        ChatButtonsBehavior.Instance.HideSendButton();

        textWriter.ContentText = string.Empty;
        yield return new WaitForSeconds(waitTime);
    }
    /// <summary>
    /// Plain characters and '&lt;' do not yield, so a run of them appears within one frame. Visible
    /// pacing comes only from '#' pauses and from waiting on sends.
    /// </summary>
    public IEnumerator ScriptedWriteText(string text)
    {
        textWriter.ShowDisplay();

        // Starts from what the writer already holds, so the script can continue a partly typed
        // line.
        string tempText = textWriter.ContentText;

        yield return null;

        int index = 0;
        while (index < text.Length)
        {
            string s = string.Empty + text[index];

            if (s.Equals("~"))
            {
                // Waits for the send to finish before clearing, so the message holds the text up
                // to this point.
                yield return StartCoroutine(SendChatMessage(tempText, ChatMessageType.PlayerMessage));
                tempText = string.Empty;
                textWriter.ContentText = tempText;
                textWriter.HideDisplay();
                SoundManagerBehavior.Instance.PlayBackspaceKeystroke();
                index++;
            }
            else if (s.Equals("#"))
            {
                index++;
                // The character after '#' must be a digit: "#3" waits 0.15 s and skips both
                // characters. A non-digit, or a '#' at the end of the text, makes this throw.
                yield return new WaitForSeconds(waitTime * int.Parse(text[index] + ""));
                index++;
            }
            else if (s.Equals("<"))
            {
                tempText = tempText.RemoveLast();
                textWriter.ContentText = tempText;

                SoundManagerBehavior.Instance.PlayKeystroke();
                index++;
            }
            else
            {
                tempText = tempText + s;
                textWriter.ContentText = tempText;

                SoundManagerBehavior.Instance.PlayKeystroke();
                index++;
            }
        }
    }
    #endregion

    #region Player Activities
    /// <summary>
    /// Every accepted input types the script's next character, whatever key was pressed, so the
    /// script decides the text. The loop ends once a '~' is sent, or when the script runs out.
    /// </summary>
    public IEnumerator WriteText(string text, bool showInstructions = false)
    {


        textWriter.ShowDisplay();

        textWriter.CanTapToType = true;

        string tempText = textWriter.ContentText;

        yield return null;

        bool isShowingInstructions = false;

        float instructionsTime = 0f;
        // Time a key has been held without typing. After a fresh press it builds from 0, and past
        // 1.3 s each accepted step resets it to 1.2, so holding repeats about every 0.1 s.
        float holdKeyTime = 0f;

        float holdKeyInitialWait = 1.2f;
        float holdKeyAfterWait = 0.1f;

        int index = 0;
        bool isWriting = true;
        while (isWriting && index < text.Length)
        {
            bool didHandleKey = false;

            if (IsShowing)
            {
                // Left and right mouse clicks are not counted as key presses, and window taps
                // arrive through DidTapWindow instead. Because && binds tighter than ||, the hold
                // test is a single alternative.
                if ((Input.anyKeyDown && !Input.GetMouseButtonDown(0) && !Input.GetMouseButtonDown(1)) || DidPressSend || DidTapWindow ||
                    holdKeyTime > holdKeyInitialWait + holdKeyAfterWait && Input.anyKey)
                {
                    didHandleKey = true;
                    holdKeyTime = holdKeyInitialWait;

                    string s = string.Empty + text[index];

                    // At a '~', any other input is taken and ignored. Only Return or the send
                    // button sends, and until then the index stays put.
                    if (s.Equals("~"))
                    {
                        if (Input.GetKeyDown(KeyCode.Return) || DidPressSend)
                        {
                            yield return StartCoroutine(SendChatMessage(tempText, ChatMessageType.PlayerMessage));
                            tempText = string.Empty;
                            textWriter.ContentText = tempText;
                            textWriter.HideDisplay();

                            textWriter.CanTapToType = false;
                            ChatButtonsBehavior.Instance.HideSendButton();

                            SoundManagerBehavior.Instance.PlayBackspaceKeystroke();
                            index++;

                            if (isShowingInstructions)
                            {
                                HideInstructions();
                            }

                            // Stops at the send even if the script goes on after this '~'.
                            isWriting = false;
                        }
                    }
                    else if (s.Equals("<"))
                    {
                        tempText = tempText.RemoveLast();
                        textWriter.ContentText = tempText;

                        SoundManagerBehavior.Instance.PlayKeystroke();
                        index++;
                        instructionsTime = 0f;

                        if (isShowingInstructions)
                        {
                            HideInstructions();
                            isShowingInstructions = false;
                        }

                        // When the next character is '~', the send button appears and tap-to-type
                        // turns off, so only a real send moves on.
                        if (index < text.Length)
                        {
                            if (text[index].Equals('~'))
                            {
                                ChatButtonsBehavior.Instance.ShowSendButton();
                                textWriter.CanTapToType = false;
                            }
                        }
                    }
                    else
                    {
                        tempText = tempText + s;
                        textWriter.ContentText = tempText;

                        SoundManagerBehavior.Instance.PlayKeystroke();
                        index++;
                        instructionsTime = 0f;

                        if (isShowingInstructions)
                        {
                            HideInstructions();
                            isShowingInstructions = false;
                        }

                        if (index < text.Length)
                        {
                            if (text[index].Equals('~'))
                            {
                                ChatButtonsBehavior.Instance.ShowSendButton();
                                textWriter.CanTapToType = false;
                            }
                        }
                    }
                }
            }

            // Hold time builds only on frames where nothing was typed.
            if (!didHandleKey && Input.anyKey)
            {
                holdKeyTime += Time.deltaTime;
            }

            // Runs after the typing branch, so a fresh press also replaces the 1.2 set above with
            // 0, and repeating needs an unbroken hold.
            if (Input.anyKeyDown)
            {
                holdKeyTime = 0f;
            }

            if (showInstructions)
            {
                // Hints are considered only at the first or the last script index.
                // instructionsTime resets on every typed character, so it measures idle time
                // there.
                if (index == 0 || index == (text.Length - 1))
                {
                    if (!isShowingInstructions)
                    {
                        instructionsTime += Time.deltaTime;

                        if (instructionsTime > instructionsWaitTime)
                        {
                            if (index == 0)
                            {
                                instructionsLabel.text = ChatValues.InstructionsTyping;
                                isShowingInstructions = true;
                                // Started by name so that HideInstructions can stop it with the
                                // string overload.
                                StartCoroutine("ShowInstructions");
                            }
                            else
                            {
                                instructionsLabel.text = ChatValues.InstructionsSending;
                                isShowingInstructions = true;
                                StartCoroutine("ShowInstructions");
                            }
                        }
                    }
                }
            }

            // Cleared every frame, so one press or tap types at most one character.
            DidPressSend = false;
            DidTapWindow = false;

            yield return null;
        }
    }

    /// <summary>
    /// Fades in linearly over about 1 s, then pins the alpha to 1 against overshoot.
    /// </summary>
    private IEnumerator ShowInstructions()
    {
        float time = 0f;
        while (time < 1f)
        {
            instructionsLabel.alpha = time;
            time += Time.deltaTime;
            yield return null;
        }
        instructionsLabel.alpha = 1f;
    }
    private void HideInstructions()
    {
        StopCoroutine("ShowInstructions");
        instructionsLabel.alpha = 0f;
    }
    #endregion

    #region Button Testing for beginning of conversations

    /// <summary>
    /// Hides the typing field so that the three choice buttons take its place.
    /// </summary>
    public void DisplayButtons(string button1, string button2, string button3)
    {
        textWriter.HideDisplay();

        textButtons.SetUp(button1, button2, button3);
        textButtons.Show();

    }
    #endregion
    #region Border Button Functions
    /// <summary>
    /// Ignored unless the window is fully shown. After hiding it, task bar tab index 1 is enabled.
    /// </summary>
    public void DidPressMinimize()
    {
        if (!IsShowing)
        {
            return;
        }
        SoundManagerBehavior.Instance.PlayMouseClick();

        Hide();
        TaskBarBehavior.Instance.SetTabEnabled(1, true);
    }
    #endregion


    public static DisplayManagerBehavior Instance
    {
        get
        {
            // Searches the scene on every access and returns the first match it finds, or null if
            // there is none.
            return GameObject.FindObjectOfType<DisplayManagerBehavior>();
        }
    }

}
