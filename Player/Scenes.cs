// The scenes and the prefab that the game's scripts load by name, built in code as the Unity editor would hold
// them: every public field that the scripts read is wired, every button is given the handler the scripts offer.
// Windows, alerts and labels start hidden (alpha 0); missing art is a blank placeholder.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scenes builds the object trees that Host loads by name. IsBetaBuild and AttachedScript must be
/// set before a scene or the prefab is built, because the builders read them then; Game sets them
/// in its constructor, and Start calls Register.
/// </summary>
public class Scenes
{
    /// <summary>
    /// This is copied into LoadingScreenBehavior when the LoadingScreen prefab is built, not when
    /// it is registered.
    /// </summary>
    public bool IsBetaBuild;
    /// <summary>
    /// This is a component type name. BuildGame adds it by that name to ScriptLoader, and
    /// Game.Start uses it to choose Game as the first scene.
    /// </summary>
    public string AttachedScript;

    public void Register()
    {
        // Only builders are registered here; nothing is created until Host loads it. The Splash
        // scene consists only of an instance of the LoadingScreen prefab.
        Host.RegisterResource("LoadingScreen", BuildLoadingScreenPrefab);
        Host.RegisterScene("Splash", () => Object.Instantiate(Resources.Load("LoadingScreen")));
        Host.RegisterScene("Menu", BuildMenu);
        Host.RegisterScene("Game", BuildGame);
    }

    #region Helpers
    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        // A null parent makes the new object a root.
        go.transform.parent = parent == null ? null : parent.transform;
        return go;
    }

    static T Add<T>(GameObject parent, string name) where T : Component
    {
        // Each component gets its own named child object, so Game's Find and DisplayName can
        // address it by that name.
        return Child(parent, name).AddComponent<T>();
    }

    static UILabel Label(GameObject parent, string name, string text = "", float alpha = 1f)
    {
        UILabel label = Add<UILabel>(parent, name);
        label.text = text;
        // Alpha defaults to 1, so the label shows unless an ancestor is hidden. Alpha 0 is used
        // for labels that scripts raise later.
        label.alpha = alpha;
        return label;
    }

    static T Hidden<T>(GameObject parent, string name) where T : UIRect
    {
        T rect = Add<T>(parent, name);
        // Alpha 0 makes Game.Shown treat this object and everything below it as off screen until a
        // script raises the alpha.
        rect.alpha = 0f;
        return rect;
    }

    static UIPanel Window(GameObject go)
    {
        // The panel goes on the window object itself, not on a child, so alpha 0 hides the window
        // and all its contents at once.
        UIPanel panel = go.AddComponent<UIPanel>();
        panel.alpha = 0f;
        return panel;
    }

    static UIButton Clickable(GameObject go, MonoBehaviour target, string method, Object parameter = null)
    {
        // The button's onClick names the handler as a string on target. Game.Click runs it through
        // UIButton.OnClick, and parameter, such as the level object, lets one handler tell its
        // senders apart.
        go.AddComponent<Collider>();
        UIButton button = go.AddComponent<UIButton>();
        button.onClick.Add(new EventDelegate(target, method, parameter));
        return button;
    }

    static UIButton Button(GameObject parent, string name, MonoBehaviour target, string method, string caption = null)
    {
        GameObject go = Child(parent, name);
        // A null caption adds no label. An empty caption adds an empty label that scripts fill
        // later; the answer buttons rely on that to get their UILabel.
        if (caption != null)
            go.AddComponent<UILabel>().text = caption;
        return Clickable(go, target, method);
    }

    static UIInput Field(GameObject parent, string name, MonoBehaviour target)
    {
        GameObject go = Child(parent, name);
        UIInput input = go.AddComponent<UIInput>();
        // The shown text lives in a UILabel on the same object. Edits go to the target's
        // OnInputValueChanged, and Enter goes to its DidSubmitWithEnter.
        input.label = go.AddComponent<UILabel>();
        input.onChange.Add(new EventDelegate(target, "OnInputValueChanged"));
        input.onSubmit.Add(new EventDelegate(target, "DidSubmitWithEnter"));
        return input;
    }

    // An alert's text and its confirm and cancel buttons, named after it: ResetConfirm, ResetCancel.
    static void AlertContent(MonoBehaviour alert, string name, string text)
    {
        Label(alert.gameObject, name + "AlertText", text);
        // Confirm and Cancel call handlers on the alert behavior itself, so the alert that owns
        // the buttons is the one that reacts.
        Button(alert.gameObject, name + "Confirm", alert, "DidPressConfirm", "Evet");
        Button(alert.gameObject, name + "Cancel", alert, "DidPressCancel", "Hayır");
    }

    static AudioClip Clip(string name)
    {
        // The clip carries only a name, with no sound data.
        return new AudioClip { name = name };
    }
    #endregion

    #region LoadingScreen
    static void BuildSoundManager(GameObject parent)
    {
        GameObject go = Child(parent, "SoundManager");
        SoundManagerBehavior sound = go.AddComponent<SoundManagerBehavior>();
        // Effects and ambient sound use two separate AudioSources on one object. Every clip field
        // is given a named clip, so none is null.
        sound.effectsSource = go.AddComponent<AudioSource>();
        sound.ambientSource = go.AddComponent<AudioSource>();
        sound.mouseClickClip = Clip("mouse_click");
        sound.xpAlertClip = Clip("xp_alert");
        sound.computerStartClip = Clip("computer_start");
        sound.xpTurnOnClip = Clip("xp_turn_on");
        sound.xpTurnOffClip = Clip("xp_turn_off");
        sound.xpLogInClip = Clip("xp_log_in");
        sound.xpLogOutClip = Clip("xp_log_out");
        sound.ambientLoopClip = Clip("ambient_loop");
        sound.hardriveClip = Clip("hardrive");
        sound.chatSendClip = Clip("chat_send");
        sound.chatReceivedClip = Clip("chat_received");
        sound.signInClip = Clip("sign_in");
        sound.signOutClip = Clip("sign_out");
        sound.keystrokeClip = Clip("keystroke");
        sound.backspaceKeystrokeClip = Clip("backspace_keystroke");
        sound.johnCenaClip = Clip("john_cena");
    }

    Object BuildLoadingScreenPrefab()
    {
        // Fade is built visible, while Logo, its three sprites, LevelInfo and Message start
        // hidden. yearLabel and infoLabel are empty for the script to fill. The message text is
        // fixed here, so it appears once Message's alpha rises.
        GameObject root = Host.CreatePrefab("LoadingScreen");
        BuildSoundManager(root);
        LoadingScreenBehavior loading = root.AddComponent<LoadingScreenBehavior>();
        loading.isBetaBuild = IsBetaBuild;
        loading.fadeWidget = Add<UIWidget>(root, "Fade");
        loading.logoWidget = Hidden<UIWidget>(root, "Logo");
        loading.away1Sprite = Hidden<UI2DSprite>(loading.logoWidget.gameObject, "away1");
        loading.away2Sprite = Hidden<UI2DSprite>(loading.logoWidget.gameObject, "away2");
        loading.nameSprite = Hidden<UI2DSprite>(loading.logoWidget.gameObject, "name");
        loading.levelWidget = Hidden<UIWidget>(root, "LevelInfo");
        loading.yearLabel = Label(loading.levelWidget.gameObject, "yearLabel");
        loading.infoLabel = Label(loading.levelWidget.gameObject, "infoLabel");
        loading.messageWidget = Hidden<UIWidget>(root, "Message");
        Label(loading.messageWidget.gameObject, "messageLabel", "Oynadığın için teşekkürler.");
        return root;
    }
    #endregion

    #region Menu
    void BuildMenu()
    {
        GameObject root = new GameObject("Menu");
        MenuPanelBehavior menu = Add<MenuPanelBehavior>(root, "MenuPanel");
        // The level objects sit under a UIGrid, so they are rows. Their names differ, so
        // DisplayName keeps them plain: Level1 to Level5.
        menu.levelGrid = Add<UIGrid>(menu.gameObject, "LevelGrid");
        menu.levelWidgets = new List<GameObject>();
        for (int i = 0; i < 5; i++)
        {
            GameObject level = Child(menu.levelGrid.gameObject, "Level" + (i + 1));
            // Chapter indexes run from 0 to 4, and each label is ChatValues' year for its index.
            // Each button passes its own level object as parameter.
            level.AddComponent<UILabel>().text = ChatValues.GetYearForChapterIndex(i);
            Clickable(level, menu, "DidPressLevelButton", level);
            menu.levelWidgets.Add(level);
        }
        Button(menu.gameObject, "Donate", menu, "DidPressDonate", "Bağış Yap");
        Button(menu.gameObject, "ShutDown", menu, "DidPressShutDown", "Bilgisayarı Kapat");

        // The reset alert is built before the Reset button, because that button on the menu
        // targets the alert's DidPressResetButton.
        AlertResetGameBehavior reset = Add<AlertResetGameBehavior>(root, "ResetAlert");
        reset.windowPanel = Window(reset.gameObject);
        AlertContent(reset, "Reset", "Tüm ilerlemen silinecek. Emin misin?");
        Button(menu.gameObject, "Reset", reset, "DidPressResetButton", "Oyunu Sıfırla");

        AlertReplayChapterBehavior replay = Add<AlertReplayChapterBehavior>(root, "ReplayAlert");
        replay.windowPanel = Window(replay.gameObject);
        AlertContent(replay, "Replay", "Bu bölümü yeniden oynamak istediğine emin misin? Sonraki bölümler yeniden kilitlenecek.");

        // The beta panel starts hidden with its behavior attached. No button here opens the replay
        // alert.
        UIPanel beta = Hidden<UIPanel>(root, "BetaPanel");
        beta.gameObject.AddComponent<BetaPanelBehavior>();
        Label(beta.gameObject, "BetaPanelText", "BETA SÜRÜMÜ");
    }
    #endregion

    #region Game
    void BuildGame()
    {
        GameObject root = new GameObject("Game");
        GameObject scriptLoader = Child(root, "ScriptLoader");
        // ScriptLoader is built first, so an attached script can later be added to it by name.
        scriptLoader.AddComponent<ScriptLoaderBehavior>();

        DisplayManagerBehavior display = BuildChatWindow(root);
        BuildSignIn(root);
        SettingsBehavior settings = BuildSettings(root);
        BuildBuddyList(root);
        BuildBuddyInfo(root);
        BuildTaskBar(root);

        EffectsBehavior effects = Add<EffectsBehavior>(root, "Effects");
        // The Dimmer and Blocker start hidden. The Blocker's collider starts disabled, so
        // Game.IsClickable finds nothing blocked until a script enables it.
        effects.dimWidget = Hidden<UIWidget>(effects.gameObject, "Dimmer");
        effects.blockingWidget = Hidden<UIWidget>(effects.gameObject, "Blocker");
        effects.blockingWidget.gameObject.AddComponent<Collider>().enabled = false;

        AlertQuitGameBehavior quit = Add<AlertQuitGameBehavior>(root, "QuitAlert");
        quit.windowPanel = Window(quit.gameObject);
        AlertContent(quit, "Quit", "Menüye dönmek istediğine emin misin?");

        // The scripts made for testing and for the trailer are attached in the editor to a game scene.
        if (AttachedScript != null)
        {
            // The chat window is shown, and for TestScriptBehavior the settings window too, before
            // the script component is added. That is why the test script session can click OK
            // without going through the menu.
            BuildSoundManager(root);
            display.Show();
            if (AttachedScript == "TestScriptBehavior")
                settings.Show();
            scriptLoader.AddComponent(AttachedScript);
        }
    }

    static DisplayManagerBehavior BuildChatWindow(GameObject root)
    {
        GameObject window = Child(root, "ChatWindow");
        DisplayManagerBehavior display = window.AddComponent<DisplayManagerBehavior>();
        // The panel hides the whole chat window until display shows it.
        display.windowPanel = Window(window);
        Label(window, "chatTitle", ChatValues.OtherUsername + " - Anlık Mesaj");
        Button(window, "ChatMinimize", display, "DidPressMinimize");

        ChatWindowBehavior chat = Add<ChatWindowBehavior>(window, "ChatLog");
        chat.chatTable = Add<UITable>(chat.gameObject, "ChatTable");
        // The message prefab is the template for chat rows: a ChatMessageBehavior and a UILabel on
        // its root, with a background sprite as a child.
        chat.messagePrefab = Host.CreatePrefab("chat");
        ChatMessageBehavior message = chat.messagePrefab.AddComponent<ChatMessageBehavior>();
        message.messageLabel = chat.messagePrefab.AddComponent<UILabel>();
        message.backgroundSprite = Add<UISprite>(chat.messagePrefab, "background");
        display.chatWindow = chat;

        TextFieldBehavior textField = Add<TextFieldBehavior>(window, "TextField");
        textField.textField = Label(textField.gameObject, "textField");
        textField.textBackground = Add<UISprite>(textField.gameObject, "textBackground");
        // The text field is clickable on its own object and calls the text field behavior's
        // DidTapBackground.
        Clickable(textField.gameObject, textField, "DidTapBackground");
        display.textWriter = textField;

        TextButtonsBehavior answers = Add<TextButtonsBehavior>(window, "Answers");
        // The answers widget sits on the Answers object itself, so its alpha 0 hides Answer1 to
        // Answer3 through Game.Shown's walk up the parents.
        answers.textButtonsWidget = answers.gameObject.AddComponent<UIWidget>();
        answers.textButtonsWidget.alpha = 0f;
        answers.button1 = Button(answers.gameObject, "Answer1", answers, "DidPressButton1", "").GetComponent<UILabel>();
        answers.button2 = Button(answers.gameObject, "Answer2", answers, "DidPressButton2", "").GetComponent<UILabel>();
        answers.button3 = Button(answers.gameObject, "Answer3", answers, "DidPressButton3", "").GetComponent<UILabel>();
        display.textButtons = answers;

        // The icon sprites have no spriteName yet, so Shows gives null and they stay out of
        // listings until a script sets one.
        display.playerIcon = Add<UISprite>(window, "playerIcon");
        display.otherIcon = Add<UISprite>(window, "otherIcon");
        display.rememberLabel = Label(window, "rememberLabel", "Emily bunu hatırlayacak.", 0f);
        // typingLabel is visible but empty, so it is first printed when a script gives it text.
        display.typingLabel = Label(window, "typingLabel");
        display.statusLabel = Label(window, "statusLabel", "", 0f);
        display.instructionsLabel = Label(window, "instructionsLabel", "", 0f);

        ChatButtonsBehavior chatButtons = Add<ChatButtonsBehavior>(window, "ChatButtons");
        chatButtons.sendButton = Button(chatButtons.gameObject, "Send", chatButtons, "DidPressChatButton", "Gönder");
        chatButtons.infoButton = Button(chatButtons.gameObject, "Info", chatButtons, "DidPressInfoBButton", "Bilgi");

        BuildColorPicker(window, "Text", ColorPickerType.TextColor);
        BuildColorPicker(window, "Back", ColorPickerType.BackColor);
        return display;
    }

    /// <summary>
    /// These are six-digit hex strings read by ChatValues.ColorFromHex. Their count sets how many
    /// swatches each picker gets.
    /// </summary>
    static readonly string[] SwatchColors = { "000000", "FFFFFF", "FF0000", "0000FF", "008000", "800080", "FF8000", "FF80C0" };

    static void BuildColorPicker(GameObject window, string prefix, ColorPickerType type)
    {
        UIWidget widget = Hidden<UIWidget>(window, prefix + "ColorPicker");
        ColorPickerBehavior picker = widget.gameObject.AddComponent<ColorPickerBehavior>();
        picker.pickerType = type;
        // The opening button sits on the window, not inside the hidden picker widget, so it can be
        // clicked while the picker is hidden. It calls the picker's Show.
        Button(window, prefix + "Color", picker, "Show");
        for (int i = 0; i < SwatchColors.Length; i++)
        {
            // Swatches are numbered from 1, and each passes its own object to DidPressColorSwatch.
            GameObject swatch = Child(widget.gameObject, prefix + "Swatch" + (i + 1));
            swatch.AddComponent<UISprite>().color = ChatValues.ColorFromHex(SwatchColors[i]);
            Clickable(swatch, picker, "DidPressColorSwatch", swatch);
        }
    }

    static void BuildSignIn(GameObject root)
    {
        GameObject window = Child(root, "SignIn");
        SignInBehavior signIn = window.AddComponent<SignInBehavior>();
        signIn.signInPanel = Window(window);
        Label(window, "signInTitle", "Oturum Aç");
        // The two input fields are the targets of Game's "write NameField" and "write
        // ScreenNameField" commands.
        signIn.nameLabel = Field(window, "NameField", signIn);
        signIn.screennameLabel = Field(window, "ScreenNameField", signIn);
        Button(window, "RandomName", signIn, "DidPressRandomizeName", "?");
        Button(window, "RandomScreenName", signIn, "DidPressRandomizeScreenname", "?");
        signIn.sendButton = Button(window, "SignInButton", signIn, "DidPressSignIn", "Oturum Aç");
        Button(window, "SignInMinimize", signIn, "DidPressMinimize");
    }

    static SettingsBehavior BuildSettings(GameObject root)
    {
        GameObject window = Child(root, "Settings");
        SettingsBehavior settings = window.AddComponent<SettingsBehavior>();
        settings.windowPanel = Window(window);
        settings.pageTabs = new List<UIButton>();
        for (int i = 0; i < 5; i++)
        {
            GameObject tab = Child(window, "Tab" + (i + 1));
            tab.AddComponent<UILabel>().text = ChatValues.GetYearForChapterIndex(i);
            // Each tab passes its own object to DidPressTab, and its UIButton is collected in
            // pageTabs in tab order.
            settings.pageTabs.Add(Clickable(tab, settings, "DidPressTab", tab));
        }
        settings.secretTab = Button(window, "SecretTab", settings, "DidPressSecretTab", "Gizli");
        settings.unlockLabel = Label(window, "unlockLabel");
        settings.arrowsWidget = Hidden<UIWidget>(window, "Arrows");
        // The arrow buttons have no caption. Their "<" and ">" labels are separate children, so
        // they print under their own names.
        settings.leftButton = Button(settings.arrowsWidget.gameObject, "Left", settings, "DidPressLeftButton");
        settings.leftLabel = Label(settings.leftButton.gameObject, "leftLabel", "<");
        settings.rightButton = Button(settings.arrowsWidget.gameObject, "Right", settings, "DidPressRightButton");
        settings.rightLabel = Label(settings.rightButton.gameObject, "rightLabel", ">");
        settings.iconGrid = Add<UIGrid>(window, "IconGrid");

        // Icon instances placed under IconGrid become rows, so several of them show as Icon#1,
        // Icon#2 and so on. Clicking the root calls the icon's own DidPressIcon; IconSprite is
        // left unset, while Selected is given a sprite name.
        settings.iconPrefab = Host.CreatePrefab("Icon");
        SettingsBuddyIconBehavior icon = settings.iconPrefab.AddComponent<SettingsBuddyIconBehavior>();
        Clickable(settings.iconPrefab, icon, "DidPressIcon");
        icon.iconSprite = Add<UISprite>(settings.iconPrefab, "IconSprite");
        icon.selectedSprite = Add<UISprite>(settings.iconPrefab, "Selected");
        icon.selectedSprite.spriteName = "selected";

        settings.backButton = Button(window, "Back", settings, "DidPressBack", "Geri");
        Button(window, "Apply", settings, "DidPressApply", "Uygula");
        Button(window, "OK", settings, "DidPressOK", "Tamam");
        Button(window, "SettingsMinimize", settings, "DidPressMinimize");
        return settings;
    }

    static void BuildBuddyList(GameObject root)
    {
        GameObject window = Child(root, "BuddyList");
        BuddyListBehavior buddyList = window.AddComponent<BuddyListBehavior>();
        buddyList.windowPanel = Window(window);
        Label(window, "buddyListTitle", "Arkadaş Listesi");
        buddyList.buddyTable = Add<UITable>(window, "BuddyTable");
        buddyList.buddyRowPrefab = Host.CreatePrefab("BuddyRow");
        buddyList.buddyRowPrefab.AddComponent<UILabel>();
        // The row template's root carries the label and the click. The prefab object itself is
        // passed as the parameter.
        Clickable(buddyList.buddyRowPrefab, buddyList, "DidPressBuddyRow", buddyList.buddyRowPrefab);
    }

    static void BuildBuddyInfo(GameObject root)
    {
        GameObject window = Child(root, "BuddyInfo");
        BuddyInfoBehavior info = window.AddComponent<BuddyInfoBehavior>();
        info.infoPanel = Window(window);
        // These labels start empty and print once a script fills them, as long as the info panel
        // is shown.
        info.nameLabel = Label(window, "buddyName");
        info.infoLabel = Label(window, "buddyProfile");
        info.statusLabel = Label(window, "buddyStatus");
        Button(window, "InfoClose", info, "DidPressClose", "Kapat");
    }

    static void BuildTaskBar(GameObject root)
    {
        GameObject bar = Child(root, "TaskBar");
        TaskBarBehavior taskBar = bar.AddComponent<TaskBarBehavior>();
        taskBar.tabs = new List<TaskBarTabBehavior>();
        // Two tabs are built, numbered 0 and 1 in barNumber but named TaskBar1 and TaskBar2. Each
        // holds its label and button on its own object, with a blocker sprite as a child.
        for (int i = 0; i < 2; i++)
        {
            TaskBarTabBehavior tab = Add<TaskBarTabBehavior>(bar, "TaskBar" + (i + 1));
            tab.barNumber = i;
            tab.barLabel = tab.gameObject.AddComponent<UILabel>();
            tab.disabledBlocker = Add<UISprite>(tab.gameObject, "blocker");
            tab.barButton = Clickable(tab.gameObject, tab, "DidPressTaskBarButton");
            taskBar.tabs.Add(tab);
        }
        taskBar.systemClock = Add<SystemClockScript>(bar, "Clock");
        // The clock's label is on the Clock object itself.
        taskBar.systemClock.timerLabel = taskBar.systemClock.gameObject.AddComponent<UILabel>();
    }
    #endregion
}
