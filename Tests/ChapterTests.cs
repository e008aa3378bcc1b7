/*
 * Plays the game through Session, which drives the Player's text commands, and checks the printed
 * lines and the prefs JSON file. Each test opens its own Session, optionally with Steam friends, a
 * saved prefs fragment or an attached script, and disposes it at the end. The chapter tests start
 * a chapter from the menu, play it with key and click commands, and check chat rows, achievement
 * lines, newly labeled level buttons and keys written to prefs. The Chapter 3 test gives no Steam
 * friends and expects no steam line at all. The last two tests attach the test script and the
 * trailer script.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// The five chapters played to the end, the choices they leave for later chapters, the Steam achievements, and the
// scripts made for testing and for the trailer, all driven as a person would through the Player's commands.
public class ChapterTests
{
    /// <summary>
    /// This is one friend entry handed to Session in comma-separated form. Its first field later
    /// appears as a buddy-list label in the secret icon test.
    /// </summary>
    static readonly string[] Friends = { "Gabe,Online,3600" };

    static bool Says(List<string> lines, string text)
    {
        // Chat rows print as "chat" or "chat#n" followed by the text. Matching on the prefix and
        // the ending keeps the check working whatever the row number.
        return lines.Any(line => line.StartsWith("chat") && line.EndsWith(text));
    }

    [Fact]
    public void Chapters1And2PlayToTheEndAndTheSecondRemembersThePartyChoice()
    {
        using (Session s = new Session(steamFriends: Friends))
        {
            s.ToMenu();
            Assert.Contains("+ SignIn", s.StartChapter(1));
            // Both sign-in fields are filled, Return submits them, the ninth icon row is picked,
            // OK closes settings, and three seconds pass for Emily's sign-in.
            List<string> lines = s.Run("write NameField Ada", "write ScreenNameField ada99", "key Return", "click Icon#9", "click OK", "wait 3");
            Assert.Contains("emerly35: emerly35 (çevrimdışı)", lines);
            Assert.Contains("TravisDaMan: TravisDaMan (uzakta: destansı parti bu gece)", lines);
            Assert.Contains("chat: emerly35 oturum açtı", lines);
            lines = s.Play("Alpha1");
            Assert.Contains("textField: emily! hey", lines);
            Assert.Contains("chat#2: ada99: emily! hey", lines);
            Assert.Contains("typingLabel: emerly35 yazıyor...", lines);
            Assert.True(Says(lines, "emerly35: ikonunu sevdim, yanıp sönen 182 harika!"));
            Assert.True(Says(lines, "ada99: kesinlikle!"));
            Assert.True(Says(lines, "emerly35 uzakta "));
            Assert.Contains("steam achievement: CHAPTER_1_COMPLETE", lines);
            Assert.Contains("Level2: 2003", lines);
            // The prefs file is read as raw text, so these checks rely on the exact "Key":value
            // form with no spaces.
            string prefs = File.ReadAllText(s.PrefsPath);
            Assert.Contains("\"CurrentLevelKey\":1", prefs);
            Assert.Contains("\"Chapter1WentToPartyKey\":1", prefs);

            // The wait lets the next chapter load before Settings is expected to appear.
            lines = s.Run("click Level2", "wait 4");
            Assert.Contains("+ Settings", lines);
            s.Run("click OK", "wait 3");
            lines = s.Play("Alpha1");
            Assert.Contains("emmagem64: emmagem64", lines);
            Assert.True(Says(lines, "emerly35: ada hey!"));
            Assert.True(Says(lines, "emerly35: hayır, brad grup çalışmasında ben de yurtta takılıyorum."));
            Assert.True(Says(lines, "emerly35 uzakta "));
            Assert.Contains("steam achievement: CHAPTER_2_COMPLETE", lines);
            Assert.Contains("Level3: 2004", lines);
            Assert.Contains("\"CurrentLevelKey\":2", File.ReadAllText(s.PrefsPath));
        }
    }

    [Fact]
    public void Chapter3ReadsEarlierChoicesAndWithoutSteamSetsNoAchievement()
    {
        // saved is a prefs fragment without braces. Here it puts the player past chapter 2 with
        // earlier choices, so chapter 3 can start directly.
        using (Session s = new Session(saved: "\"CurrentLevelKey\":2,\"Chapter1TypeOfSchoolKey\":2,\"Chapter1DidPromiseKey\":1,\"Chapter2ActivityKey\":1,\"Chapter2QuestionKey\":1"))
        {
            s.ToMenu();
            Assert.Contains("+ Settings", s.StartChapter(3));
            s.Run("click OK", "wait 3");
            List<string> lines = s.Play("Alpha1");
            Assert.Contains("emmagem64: emmagem64 (uzakta: panik yapma.)", lines);
            Assert.True(Says(lines, "emerly35: hey ada!"));
            Assert.True(Says(lines, "ada99: aynı sınıftaydık o da sanat bölümünde benim gibi öğrenci"));
            Assert.True(Says(lines, "emerly35: ben ve travis geçen hafta ayrıldık."));
            Assert.True(Says(lines, "emerly35 uzakta "));
            Assert.Contains("Level4: 2005", lines);
            // s.Lines holds every line of the session, so this rules out a steam line at any
            // point, not only in the last commands.
            Assert.DoesNotContain(s.Lines, line => line.StartsWith("steam"));
            string prefs = File.ReadAllText(s.PrefsPath);
            Assert.Contains("\"CurrentLevelKey\":3", prefs);
            Assert.Contains("\"Chapter3EmilyVisitKey\":1", prefs);
        }
    }

    [Fact]
    public void RefusingToTalkInChapter4ShortensChapter5WhichEndsWithItsMessage()
    {
        using (Session s = new Session(steamFriends: Friends, saved: "\"CurrentLevelKey\":3,\"Chapter1WentToPartyKey\":1,\"Chapter3EmilyVisitKey\":1"))
        {
            s.ToMenu();
            Assert.Contains("+ Settings", s.StartChapter(4));
            s.Run("click OK", "wait 3");
            // Alpha3 leads to the refusal in this chapter. The stored 0 for
            // Chapter4PlayerTalkEmilyKey is what chapter 5 then reads.
            List<string> lines = s.Play("Alpha3");
            Assert.True(Says(lines, "ada99: konuşmak istemiyorum."));
            Assert.True(Says(lines, "emerly35: bilirsin, bazen empati yapmak gerekir."));
            Assert.True(Says(lines, "emerly35 uzakta "));
            Assert.Contains("steam achievement: CHAPTER_4_COMPLETE", lines);
            Assert.Contains("Level5: 2006", lines);
            Assert.Contains("\"Chapter4PlayerTalkEmilyKey\":0", File.ReadAllText(s.PrefsPath));

            s.Run("click Level5", "wait 4");
            s.Run("click OK", "wait 3");
            lines = s.Play("Alpha1");
            Assert.True(Says(lines, "ada99: hey."));
            Assert.True(Says(lines, "emerly35: şimdi konuşmak istemiyorum."));
            Assert.True(Says(lines, "emerly35 uzakta "));
            Assert.Contains("steam achievement: CHAPTER_5_COMPLETE", lines);
            Assert.Contains("+ Message", lines);
            Assert.Contains("messageLabel: Oynadığın için teşekkürler.", lines);
            // After the last chapter no further level is labeled; Level5 still reads 2006, and
            // CurrentLevelKey reaches 5.
            Assert.Contains("Level5: 2006", lines);
            Assert.Contains("\"CurrentLevelKey\":5", File.ReadAllText(s.PrefsPath));
        }
    }

    [Fact]
    public void SecretScreenNameIconGetsEmilysReplyAndItsAchievement()
    {
        using (Session s = new Session(steamFriends: Friends))
        {
            s.ToMenu();
            s.StartChapter(1);
            // The screen name kappa99 is what unlocks the secret icon reported in unlockLabel.
            List<string> lines = s.SignInAndStartChat("Ada", "kappa99");
            Assert.Contains("unlockLabel: kappa / ikon kilidi açıldı", lines);
            Assert.Contains("Gabe: Gabe", lines);
            Assert.Contains("playerIcon: [buddyicon_sec_kappa]", lines);
            // "hold A 12" keeps A down for twelve seconds of frames, and "wait 8" gives the
            // replies time to arrive.
            lines = s.Run("key Alpha1", "hold A 12", "key Return", "wait 8");
            Assert.Contains("chat#3: emerly35: hey! ikon güzelmiş", lines);
            Assert.Contains("chat#4: emerly35: kappa'ya güveniyoruz", lines);
            Assert.Contains("steam achievement: BUDDY_ICON_SECRETKAPPA", lines);
        }
    }

    [Fact]
    public void TestScriptPlaysOnOkAndDeletesTheUnsentReplyWhenEmilyInterrupts()
    {
        const string reply = "ürperticiymiş, merak ediyordum";
        const string bye = "oh, tamam. sonra görüşürüz!";
        using (Session s = new Session(script: "TestScriptBehavior"))
        {
            // With the test script attached, the game starts in the Game scene with chat and
            // settings shown, so OK can be clicked with no menu.
            List<string> lines = s.Run("click OK", "wait 5");
            Assert.True(Says(lines, "emerly35 oturum açtı"));
            Assert.True(Says(lines, "emerly35: hey"));
            lines = s.Run("hold A 12", "key Return", "wait 4");
            Assert.Contains("chat#3: undecided1492: hey, naber?", lines);
            Assert.Contains("chat#4: emerly35: iyi, sen?", lines);
            Assert.Contains("Answer2: sadece takılıyorum..", lines);

            // Alpha2 picks an answer, then one A press per character of reply. The field is
            // expected to hold the whole reply afterwards.
            lines = s.Run(new[] { "key Alpha2" }.Concat(Enumerable.Repeat("key A", reply.Length)).ToArray());
            Assert.Contains("textField: " + reply, lines);
            lines = s.Run("wait 2");
            Assert.Contains("chat#5: emerly35: aslında, ben", lines);
            // "textField: " means the shown label changed to empty text, because PrintChanges
            // prints changed labels even when they become empty.
            Assert.Contains("textField: ", lines);
            lines = s.Run(Enumerable.Repeat("key A", bye.Length).Concat(new[] { "key Return", "wait 2" }).ToArray());
            Assert.Contains("chat#6: undecided1492: " + bye, lines);
            Assert.Contains("chat#7: emerly35 oturumu kapattı", lines);
            // The whole session is searched, so the deleted reply never appeared as a chat row.
            Assert.DoesNotContain(s.Lines, line => line.StartsWith("chat") && line.Contains(reply));
        }
    }

    [Fact]
    public void TrailerWaitsForSpaceThenPlaysUntilEmilyGoesAway()
    {
        using (Session s = new Session(script: "TrailerScriptBehavior"))
        {
            List<string> lines = s.Run("wait 2", "key A", "key Return", "key Alpha1", "hold A 2", "wait 8");
            // Before Space, none of these commands produces a chat or text field line.
            Assert.DoesNotContain(lines, line => line.StartsWith("chat") || line.StartsWith("textField"));
            // The player icon is checked in all session lines, because it may have been printed
            // before these commands.
            Assert.Contains("playerIcon: [buddyicon_blink182]", s.Lines);

            // "wait 5.5" relies on Run parsing the seconds with the invariant culture.
            lines = s.Run("key Space", "wait 5.5");
            Assert.Contains("chat: emerly35 oturum açtı", lines);
            lines = s.Run("wait 3");
            Assert.Contains("textField: Emily, ben", lines);
            Assert.True(Says(lines, "emerly35 uzakta "));
        }
    }
}
