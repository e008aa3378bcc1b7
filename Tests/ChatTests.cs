/*
 * Drives chapter 1's sign-in, settings and chat windows, and chapter 3's settings, through
 * Session, which turns text commands ("click", "key", "write", "hold", "wait") into game input and
 * returns the lines the game printed for them. The helpers build on each other: AtSignIn reaches
 * the menu and starts chapter 1, InSettings signs in from there, and InChat picks an icon and
 * waits for the chat to open, so each test starts from the state it needs. Tests read "+ X" and "-
 * X" lines as a window showing or hiding, "not clickable:" and "no button:" as a refused click,
 * and "name: value" as a label's text. Every Session is disposed in a using block, and its Dispose
 * fails the test if the game printed an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Chapter 1's windows as a person uses them, driven by the Player's commands.
public class ChatTests
{
    // Chapter 1's sign-in window.
    static Session AtSignIn(string[] steamFriends = null)
    {
        // With steamFriends null, Session writes no friends file and the game runs without Steam
        // friends. StartChapter clicks the level button and waits 4 seconds, which covers the
        // level-info card shown before the first window.
        Session s = new Session(steamFriends: steamFriends);
        s.ToMenu();
        s.StartChapter(1);
        return s;
    }

    // Signs in with Enter in the screen-name field: the settings window shows.
    static Session InSettings(string screenName = "ada99", string[] steamFriends = null)
    {
        Session s = AtSignIn(steamFriends);
        // Return in the screen-name field is what signs in, and it only works once both fields
        // hold text.
        s.Run("write NameField Ada", "write ScreenNameField " + screenName, "key Return");
        return s;
    }

    // Picks the blink-182 icon and waits for the chat.
    static Session InChat()
    {
        Session s = InSettings();
        // The 3-second wait lets the chat window open after OK, so callers start with the chat
        // already showing.
        s.Run("click Icon#9", "click OK", "wait 3");
        return s;
    }

    [Fact]
    public void SignInNeedsBothFieldsAndRandomPicksNeverRepeat()
    {
        using (Session s = AtSignIn())
        {
            s.Run("write NameField Ada");
            // With only the name filled, Return does not sign in and the sign-in button refuses
            // clicks.
            Assert.DoesNotContain("+ Settings", s.Run("key Return"));
            Assert.Contains("not clickable: SignInButton", s.Run("click SignInButton"));

            // Each of the ten clicks on a Random button has to print a line for its own field.
            foreach (string field in new[] { "Name", "ScreenName" })
                for (int i = 0; i < 10; i++)
                    Assert.Contains(s.Run("click Random" + field), l => l.StartsWith(field + "Field: "));
            s.Run("write ScreenNameField ada99");
            List<string> signedIn = s.Run("key Return");
            Assert.Contains("+ Settings", signedIn);
            // Signing in also retitles the first task-bar entry for the settings window and writes
            // the screen name to the prefs file straight away, before any chapter ends.
            Assert.Contains("TaskBar1: Ayarlar", signedIn);
            // The prefs file is JSON with "Ints" and "Strings" maps, as Session writes it, and is
            // checked as raw text.
            Assert.Contains("\"PlayerScreennameKey\":\"ada99\"", File.ReadAllText(s.PrefsPath));
        }
    }

    [Fact]
    public void Password123UnlocksEverySecretIcon()
    {
        using (Session s = InSettings("password123"))
        {
            List<string> settings = s.Screen();
            // "password123" as the screen name unlocks every secret icon, and the first icon
            // starts out selected.
            Assert.Contains("unlockLabel: tüm ikonlar / artık kilitsiz", settings);
            Assert.Contains("Icon#1/Selected: [selected]", settings);
            // Four Right clicks page to the end; no page may show the whitebox sprite that locked
            // icons use. A fifth Right is refused, which proves the last page was reached.
            List<string> pages = s.Run("click Right", "click Right", "click Right", "click Right");
            Assert.Contains("Icon#11/IconSprite: [buddyicon_sec_johncena]", pages);
            Assert.DoesNotContain(pages, l => l.Contains("[whitebox]"));
            Assert.Contains("not clickable: Right", s.Run("click Right"));
        }
    }

    [Fact]
    public void PickedIconIsSavedAndShownInTheChat()
    {
        using (Session s = InSettings())
        {
            // Chapter 1 has no Tab2. Without an unlock, the secret tab shows whitebox icons that
            // refuse clicks, and the first page has no usable Left.
            Assert.Contains("no button: Tab2", s.Run("click Tab2"));
            Assert.Contains("Icon#1/IconSprite: [whitebox]", s.Run("click SecretTab"));
            Assert.Contains("not clickable: Icon#1", s.Run("click Icon#1"));
            Assert.Contains("not clickable: Left", s.Run("click Left"));
            Assert.Contains("Icon#3/IconSprite: [buddyicon_logo3]", s.Run("click Tab1"));
            Assert.Contains("Icon#3/Selected: [selected]", s.Run("click Icon#3"));
            // Picking an icon saves its number under PlayerIconKey at once: Icon#3 is stored as 3.
            Assert.Contains("\"PlayerIconKey\":3", File.ReadAllText(s.PrefsPath));

            // Back returns to sign-in, and signing in again reopens settings. Apply then starts
            // the chat just as OK does, showing the saved icon.
            Assert.Contains("+ SignIn", s.Run("click Back"));
            Assert.Contains("+ Settings", s.Run("click SignInButton"));
            Assert.Contains("playerIcon: [buddyicon_logo3]", s.Run("click Apply", "wait 3"));
        }
    }

    // The default icon, before any is picked, is one of the chapter's: the chat shows it and Emily answers it.
    [Fact]
    public void WithoutAPickedIconTheChatStillHasAnIconAndEmilyAnswers()
    {
        using (Session s = InSettings())
        {
            Assert.DoesNotContain("playerIcon: []", s.Run("click OK", "wait 3"));
            // Alpha1 takes the first answer, three A presses type, Return sends, and 8 seconds
            // give Emily time to reply. A reply line with nothing after "emerly35: " would mean an
            // empty answer.
            List<string> reply = s.Run("key Alpha1", "hold A 3", "key Return", "wait 8");
            Assert.DoesNotContain(reply, l => l.StartsWith("chat") && l.EndsWith("emerly35: "));
        }
    }

    [Fact]
    public void ChapterThreeShowsTheReachedTabsAndHintsAfterIdling()
    {
        // CurrentLevelKey 2 puts a third chapter on the menu. Its settings window shows tabs up to
        // 2004, with no Tab4 and no Back.
        using (Session s = new Session(saved: "\"CurrentLevelKey\":2"))
        {
            s.ToMenu();
            List<string> settings = s.StartChapter(3);
            Assert.Contains("Tab2: 2003", settings);
            Assert.Contains("Tab3: 2004", settings);
            Assert.DoesNotContain(settings, l => l.StartsWith("Tab4") || l.StartsWith("Back"));
            Assert.Contains("Icon#1/IconSprite: [buddyicon_dog]", s.Run("click Tab2"));
            // After the chat opens and one answer is chosen, the hint is not checked until two
            // more idle seconds have passed.
            s.Run("click OK", "wait 5", "key Alpha1", "wait 4");
            Assert.Contains("instructionsLabel: mesaj yazmak için tuşlara basın", s.Run("wait 2"));
        }
    }

    [Fact]
    public void RepliesAreTypedByKeysOrClicksAndSentByEnterOrSend()
    {
        using (Session s = InChat())
        {
            // Before the answer buttons show, a letter key prints nothing.
            Assert.Empty(s.Run("key A"));
            // Alpha2 picks the second answer and hides the buttons, so Answer1 is then refused.
            Assert.Contains("- Answers", s.Run("key Alpha2"));
            Assert.Contains("not clickable: Answer1", s.Run("click Answer1"));
            // Each key press or click on the text field adds the next letter of the chosen reply,
            // not the key's own letter. Send refuses until the reply is fully typed, and holding
            // any key, here B, finishes it.
            Assert.Contains("textField: e", s.Run("key A"));
            Assert.Contains("textField: em", s.Run("click TextField"));
            Assert.Contains("not clickable: Send", s.Run("click Send"));
            Assert.Contains("textField: emily! merhaba", s.Run("hold B 4"));
            // Return sends the reply as the second chat line, under the player's screen name; 1.5
            // seconds later Emily is shown typing.
            Assert.Contains("chat#2: ada99: emily! merhaba", s.Run("key Return"));
            Assert.Contains("typingLabel: emerly35 yazıyor...", s.Run("wait 1.5"));

            s.Run("wait 7");
            // Clicking an answer button works like its number key, and the Send button sends like
            // Return.
            Assert.Contains("- Answers", s.Run("click Answer3"));
            s.Run("hold A 8");
            List<string> sent = s.Run("click Send", "wait 0.1");
            Assert.Contains(sent, l => l.EndsWith("ada99: seninle konuşuyorum! sen ne yapıyorsun?"));
            // A later exchange: half a second after this reply is sent, the remember label
            // appears.
            s.Run("wait 9", "key Alpha2", "hold A 12", "key Return");
            Assert.Contains("rememberLabel: Emily bunu hatırlayacak.", s.Run("wait 0.5"));
        }
    }

    [Fact]
    public void BuddiesChangeStatusDuringTheChat()
    {
        using (Session s = AtSignIn())
        {
            // On entering the chat, every buddy is listed as offline and the chat announces
            // Emily's sign-on.
            List<string> list = s.SignInAndStartChat();
            Assert.Contains("emerly35: emerly35 (çevrimdışı)", list);
            Assert.Contains("H3RST0RY: H3RST0RY (çevrimdışı)", list);
            Assert.Contains("chat: emerly35 oturum açtı", list);

            // Play keeps answering with Alpha1 until the sign-in sound plays. Reopening the list
            // from TaskBar1 then shows those buddies without a status suffix.
            Assert.Contains("sound: sign_in", s.Play("Alpha1", l => l == "sound: sign_in"));
            List<string> shown = s.Run("click TaskBar1");
            Assert.Contains("emerly35: emerly35", shown);
            Assert.Contains("BradDarko23: BradDarko23", shown);
            Assert.Contains("statusLabel: mühendislik okuluna gitmeyi seçtin", s.Play("Alpha1", l => l.StartsWith("statusLabel")));
            // Playing on until a sign-out sound shows a buddy gone away, with the away message in
            // the list.
            List<string> away = s.Play("Alpha1", l => l == "sound: sign_out");
            Assert.Contains("xXjules21Xx: xXjules21Xx (uzakta: travis'in partisi)", away);
        }
    }

    [Fact]
    public void AtMostTwoSteamFriendsJoinTheListInChapterOne()
    {
        // Friend lines are "name,state,coplay seconds". Only the online Deniz and the away Bob
        // join the list: the offline Cem and the fourth friend stay out.
        using (Session s = InSettings("ada99", new[] { "Cem,Offline,0", "Bob,Away,100", "Deniz,Online,3600", "AVeryLongSteamName,Online,9" }))
        {
            List<string> list = s.Run("click OK");
            Assert.Contains("Deniz: Deniz", list);
            Assert.Contains(list, l => l.StartsWith("Bob: Bob (uzakta: "));
            Assert.DoesNotContain(list, l => l.StartsWith("Cem") || l.StartsWith("AVeryLong"));
        }
    }

    [Fact]
    public void ProfilesOpenFromTheListAndTheInfoButton()
    {
        using (Session s = InSettings())
        {
            s.Run("click OK");
            // Clicking a buddy's name opens BuddyInfo with the name, profile and status, and
            // clicking another buddy replaces them. MaeNITW prints nothing, and InfoClose hides
            // the window.
            List<string> julie = s.Run("click xXjules21Xx");
            Assert.Contains("buddyName: xXjules21Xx", julie);
            Assert.Contains(julie, l => l.StartsWith("buddyProfile: ve eğer ikinci bir şansım olursa,"));
            Assert.Contains("buddyStatus: çevrimiçi", julie);
            Assert.Contains("buddyStatus: uzakta: destansı parti bu gece", s.Run("click TravisDaMan"));
            Assert.Empty(s.Run("click MaeNITW"));
            Assert.Contains("- BuddyInfo", s.Run("click InfoClose"));

            // Once the chat is open, Info shows Emily's profile. A second click prints nothing
            // while the profile is already showing.
            s.Run("wait 3");
            List<string> emily = s.Run("click Info");
            Assert.Contains("buddyName: emerly35", emily);
            Assert.Contains("buddyStatus: çevrimiçi", emily);
            Assert.Empty(s.Run("click Info"));
        }
    }

    [Fact]
    public void WindowsMinimizeToTheTaskBarAndComeBack()
    {
        using (Session s = AtSignIn())
        {
            // TaskBar1 refuses clicks while its window is up. Minimizing hides the window, and the
            // task-bar entry brings it back; this holds for sign-in and for settings.
            Assert.Contains("TaskBar1: Oturum Aç", s.Screen());
            Assert.Contains("not clickable: TaskBar1", s.Run("click TaskBar1"));
            Assert.Contains("- SignIn", s.Run("click SignInMinimize"));
            Assert.Contains("+ SignIn", s.Run("click TaskBar1"));
            s.Run("write NameField Ada", "write ScreenNameField ada99", "key Return");
            Assert.Contains("- Settings", s.Run("click SettingsMinimize"));
            Assert.Contains("+ Settings", s.Run("click TaskBar1"));

            // In the chat, TaskBar1 holds the buddy list and TaskBar2 the chat window.
            List<string> chat = s.Run("click OK", "wait 3");
            Assert.Contains("TaskBar1: Arkadaş Listesi", chat);
            Assert.Contains("TaskBar2: emerly35 - Anlık Mesaj", chat);
            Assert.Contains("not clickable: TaskBar2", s.Run("click TaskBar2"));
            Assert.Contains("- ChatWindow", s.Run("click ChatMinimize"));
            // While the chat is minimized, Alpha1 chooses nothing; after the window is restored,
            // the same key does.
            Assert.Empty(s.Run("key Alpha1"));
            Assert.Contains("+ ChatWindow", s.Run("click TaskBar2"));
            Assert.Contains("- Answers", s.Run("key Alpha1"));
        }
    }

    [Fact]
    public void ClockStartsAtTheChapterTimeAndCountsMinutes()
    {
        using (Session s = AtSignIn())
        {
            // The clock prints only when the minute changes: 59 seconds give no line and the 60th
            // gives 08:28. Then 1920 s is 32 minutes, so 08:28 becomes 09:00.
            Assert.Contains("Clock: 08:27 PM", s.Screen());
            Assert.Empty(s.Run("wait 59").Where(l => l.StartsWith("Clock")));
            Assert.Contains("Clock: 08:28 PM", s.Run("wait 1"));
            Assert.Contains("Clock: 09:00 PM", s.Run("wait 1920"));
        }
    }

    [Fact]
    public void ChosenColoursAreSavedAndUsedForNewMessages()
    {
        using (Session s = InChat())
        {
            // A swatch click closes its picker and saves the colour as hex to the prefs file.
            Assert.Contains("+ TextColorPicker", s.Run("click TextColor"));
            Assert.Contains("- TextColorPicker", s.Run("click TextSwatch3"));
            Assert.Contains("+ BackColorPicker", s.Run("click BackColor"));
            s.Run("click BackSwatch4");
            string prefs = File.ReadAllText(s.PrefsPath);
            Assert.Contains("\"TextColorKey\":\"FF0000\"", prefs);
            Assert.Contains("\"BackgroundColorKey\":\"0000FF\"", prefs);

            // Colours are not printed: the new message is read directly.
            Assert.Contains("chat#2: ada99: emily! hey", s.Run("key Alpha1", "hold A 3", "key Return"));
            // Host.LiveObjects gives the scene's objects, and the last "chat(Clone)" is the
            // message just sent. Its label wraps the text in NGUI colour markup, and its child
            // sprite carries the background colour.
            GameObject message = Host.LiveObjects().Last(go => go.name == "chat(Clone)");
            Assert.EndsWith("[FF0000]emily! hey[-]", message.GetComponent<UILabel>().text);
            Assert.Equal("0000FF", ChatValues.HexFromColor(message.GetComponentInChildren<UISprite>().color));
        }
    }

    [Fact]
    public void EscapeAsksBeforeLeavingTheChapter()
    {
        using (Session s = AtSignIn())
        {
            // QuitConfirm is refused until Escape opens the alert, and a second Escape prints
            // nothing. After confirming, the menu is back within 4 seconds.
            Assert.Contains("not clickable: QuitConfirm", s.Run("click QuitConfirm"));
            Assert.Contains("+ QuitAlert", s.Run("key Escape"));
            Assert.Empty(s.Run("key Escape"));
            Assert.Contains("- QuitAlert", s.Run("click QuitCancel"));
            s.Run("key Escape");
            List<string> menu = s.Run("click QuitConfirm", "wait 4");
            Assert.Contains("- SignIn", menu);
            Assert.Contains("Level1: 2002", menu);
        }
    }

    [Fact]
    public void JohnScreenNameMakesEmilyDimAndBlockTheScreen()
    {
        using (Session s = InSettings("bigjohn"))
        {
            // "bigjohn" triggers the JOHN CENA unlock, and the chat then shows the matching secret
            // icon.
            Assert.Contains("unlockLabel: JOHHHNNN / CEEEENNAA", s.Screen());
            Assert.Contains("playerIcon: [buddyicon_sec_johncena]", s.Run("click OK", "wait 3"));
            s.Run("key Alpha1", "hold A 3", "key Return");

            // Six seconds after the reply, Emily asks the name again, the sound plays and the
            // Dimmer covers the screen, so Info is refused.
            List<string> blocked = s.Run("wait 6");
            Assert.Contains("chat#4: emerly35: ismin neydi tekrar?", blocked);
            Assert.Contains("sound: john_cena", blocked);
            Assert.Contains("+ Dimmer", blocked);
            Assert.Contains("not clickable: Info", s.Run("click Info"));
            // Twelve seconds later the Dimmer is gone and the player's line has been typed without
            // any input. Five more seconds bring the follow-up lines, and Info works again.
            List<string> typed = s.Run("wait 12");
            Assert.Contains("- Dimmer", typed);
            Assert.Contains("chat#5: bigjohn: my name is JOOOHN CEEEENAAAA", typed);
            List<string> after = s.Run("wait 5");
            Assert.Contains("chat#6: bigjohn: naa na na naaa", after);
            Assert.Contains("chat#7: emerly35: ah, tamam", after);
            Assert.Contains("+ BuddyInfo", s.Run("click Info"));
        }
    }
}
