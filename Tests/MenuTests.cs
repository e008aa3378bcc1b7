/*
 * Walks the boot sequence and the main menu through Session: splash fade, logo, menu sounds,
 * chapter buttons, the replay and reset alerts, shut down and donate. Saved CurrentLevelKey sets
 * how many chapter buttons the menu lists: none saved gives Level1 only, and 1 gives Level1 and
 * Level2. Many checks compare whole line lists with Assert.Equal, so they also prove that nothing
 * else was printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// The start, the menu and its alerts, driven as a person would: splash, chapters, replay, reset, shut down, donate.
public class MenuTests
{
    [Fact]
    public void StartShowsSplashThenLogoThenMenuWithItsSounds()
    {
        using (Session s = new Session())
        {
            // Lines holds everything printed since the session began, and Game.Start prints only
            // the fade.
            Assert.Equal(new[] { "+ Fade" }, s.Lines);
            // Nothing prints for 1.9 s; by 2.4 s the start sound and the logo have come.
            Assert.Empty(s.Run("wait 1.9"));
            List<string> logo = s.Run("wait 0.5");
            Assert.Equal(new[] { "sound: computer_start", "+ Logo" }, logo);
            // By 4.9 s the menu is up, with the turn-on sound and the looping ambient sound, while
            // the fade is still showing. Two seconds later the fade and the logo are gone.
            List<string> menu = s.Run("wait 2.5");
            Assert.Equal(new[] { "sound: xp_turn_on", "sound: ambient_loop (loop)" }, menu.FindAll(l => l.StartsWith("sound:")));
            Assert.Contains("Level1: 2002", menu);
            Assert.DoesNotContain("- Fade", menu);
            List<string> faded = s.Run("wait 2");
            Assert.Contains("- Fade", faded);
            Assert.Contains("- Logo", faded);
            Assert.DoesNotContain(s.Lines, l => l.Contains("BetaPanel"));
        }
    }

    [Fact]
    public void BetaBuildShowsBetaPanel()
    {
        using (Session s = new Session(beta: true))
        {
            List<string> menu = s.ToMenu();
            Assert.Contains("+ BetaPanel", menu);
            Assert.Contains("BetaPanelText: BETA SÜRÜMÜ", menu);
        }
    }

    [Fact]
    public void FreshMenuOffersOnlyChapterOneAndItOpensSignIn()
    {
        using (Session s = new Session())
        {
            s.ToMenu();
            // The last line of the screen dump lists the menu's clickable buttons in order.
            Assert.Equal("buttons: Level1 Donate ShutDown Reset", s.Screen()[^1]);
            // A level click shows its info card with the year within a second. After 3.5 more
            // seconds the card hides and the chapter's first window opens.
            List<string> info = s.Run("click Level1", "wait 1");
            Assert.Contains("+ LevelInfo", info);
            Assert.Contains("yearLabel: 2002", info);
            Assert.Contains("infoLabel: Son Sınıf / Lise", info);
            List<string> chapter = s.Run("wait 3.5");
            Assert.Contains("- LevelInfo", chapter);
            Assert.Contains("+ SignIn", chapter);
        }
    }

    [Fact]
    public void SavedChapterTwoShowsTwoChaptersAndOpensSettings()
    {
        // Session's saved prefs include a name and screen name, and chapter 2 opens at settings
        // instead of sign-in.
        using (Session s = new Session(saved: "\"CurrentLevelKey\":1"))
        {
            s.ToMenu();
            Assert.Equal("buttons: Level1 Level2 Donate ShutDown Reset", s.Screen()[^1]);
            Assert.Contains("yearLabel: 2003", s.Run("click Level2", "wait 1"));
            List<string> chapter = s.Run("wait 3.5");
            Assert.Contains("+ Settings", chapter);
            Assert.DoesNotContain("+ SignIn", chapter);
        }
    }

    [Fact]
    public void ReplayAlertCancelKeepsMenuAndConfirmLoadsOldChapter()
    {
        using (Session s = new Session(saved: "\"CurrentLevelKey\":1"))
        {
            s.ToMenu();
            // Level1 is a chapter already passed, so clicking it asks before replaying: two clicks
            // give one alert and one alert sound.
            List<string> alert = s.Run("click Level1", "click Level1");
            Assert.Contains("+ ReplayAlert", alert);
            Assert.Single(alert, "sound: xp_alert");
            // Cancel plays a click and hides the alert; no chapter loads in 4 seconds, and the
            // saved level stays 1.
            Assert.Equal(new[] { "sound: mouse_click", "- ReplayAlert" }, s.Run("click ReplayCancel", "wait 4"));
            Assert.Contains("\"CurrentLevelKey\":1", File.ReadAllText(s.PrefsPath));

            // Confirm writes CurrentLevelKey 0 at once, and chapter 1's sign-in opens within 4
            // seconds.
            List<string> replay = s.Run("click Level1", "click ReplayConfirm");
            Assert.Contains("+ ReplayAlert", replay);
            Assert.Contains("\"CurrentLevelKey\":0", File.ReadAllText(s.PrefsPath));
            Assert.Contains("+ SignIn", s.Run("wait 4"));
        }
    }

    [Fact]
    public void ResetWipesProgressAndStartsAgainFromSplash()
    {
        using (Session s = new Session(saved: "\"CurrentLevelKey\":2"))
        {
            s.ToMenu();
            // Confirming reset empties both prefs maps and restarts from the fade. The boot plays
            // again, and the menu offers only Level1.
            Assert.Contains("+ ResetAlert", s.Run("click Reset"));
            List<string> reset = s.Run("click ResetConfirm", "wait 1");
            Assert.Contains("+ Fade", reset);
            Assert.Equal("{\"Ints\":{},\"Strings\":{}}", File.ReadAllText(s.PrefsPath));
            List<string> again = s.ToMenu();
            Assert.Contains("sound: computer_start", again);
            Assert.Equal("buttons: Level1 Donate ShutDown Reset", s.Screen()[^1]);
        }
    }

    [Fact]
    public void ShutDownPlaysTurnOffFadesAndQuits()
    {
        using (Session s = new Session())
        {
            s.ToMenu();
            // The turn-off sound plays at once, the fade comes after 1 s, and the quit comes after
            // 2.5 s; HasQuit stays false until the quit line.
            Assert.Equal(new[] { "sound: xp_turn_off" }, s.Run("click ShutDown"));
            Assert.Equal(new[] { "+ Fade" }, s.Run("wait 1"));
            Assert.False(s.HasQuit);
            Assert.Equal(new[] { "quit" }, s.Run("wait 1.5"));
            Assert.True(s.HasQuit);
        }
    }

    [Fact]
    public void DonateOpensStorePageInSteamOverlayElseInBrowser()
    {
        // A friends file makes Steam count as running, so Donate opens the store page in the
        // overlay. Without one, the page opens in the browser.
        using (Session s = new Session(steamFriends: new[] { "Ada,Online,3600" }))
        {
            s.ToMenu();
            Assert.Equal(new[] { "steam overlay: http://store.steampowered.com/itemstore/417860" }, s.Run("click Donate"));
        }
        using (Session s = new Session())
        {
            s.ToMenu();
            Assert.Equal(new[] { "browser: http://store.steampowered.com/itemstore/417860" }, s.Run("click Donate"));
        }
    }

    [Fact]
    public void UnreachedLevelHiddenAlertAndSecondPressLoadNothingMore()
    {
        using (Session s = new Session())
        {
            s.ToMenu();
            // An unreached chapter has no button, and the hidden alerts' buttons refuse clicks.
            Assert.Equal(new[] { "no button: Level2" }, s.Run("click Level2"));
            Assert.Equal(new[] { "not clickable: ReplayConfirm" }, s.Run("click ReplayConfirm"));
            Assert.Equal(new[] { "not clickable: ResetConfirm" }, s.Run("click ResetConfirm"));
            Assert.Empty(s.Run("wait 4"));
            // A second Level1 click 0.2 s after the first loads nothing more: one drive sound and
            // one sign-in window.
            List<string> twice = s.Run("click Level1", "wait 0.2", "click Level1", "wait 5");
            Assert.Single(twice, "sound: hardrive");
            Assert.Single(twice, "+ SignIn");
        }
    }
}
