/*
 * Checks the secret-icon, colour and random-pick rules by calling ChatSecrets and ChatValues
 * directly, without a Session. xUnit builds a new instance per test, so each test resets Host and
 * points PlayerPrefs at its own temp file, and no unlock carries over. Dispose deletes that file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, through the game's own code: secret icons, colours, the random pick.
public class RulesTests : IDisposable
{
    readonly string prefsPath = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid() + ".json");

    public RulesTests()
    {
        Host.Reset();
        PlayerPrefs.Path = prefsPath;
    }

    public void Dispose()
    {
        File.Delete(prefsPath);
    }

    [Fact]
    public void ScreenNameWithKeywordUnlocksItsIconOnce()
    {
        // A keyword anywhere in the screen name unlocks its icon, and only that one. A later name
        // with the same keyword still reports the icon, but as NotUnlocked because it is unlocked
        // already.
        SecretIconInfo first = ChatSecrets.DoesSignInUnlockSecret("BigTravisFan");
        Assert.Equal(BuddyIconType.SecretTravis, first.SecretIcon);
        Assert.Equal(SecretUnlockType.Unlocked, first.UnlockType);
        Assert.True(ChatSecrets.IsSecretBuddyIconUnlocked(BuddyIconType.SecretTravis));
        Assert.False(ChatSecrets.IsSecretBuddyIconUnlocked(BuddyIconType.SecretBrad));

        SecretIconInfo again = ChatSecrets.DoesSignInUnlockSecret("travis2");
        Assert.Equal(BuddyIconType.SecretTravis, again.SecretIcon);
        Assert.Equal(SecretUnlockType.NotUnlocked, again.UnlockType);
    }

    [Fact]
    public void Password123UnlocksEverySecretIcon()
    {
        Assert.False(ChatSecrets.AreAllSecretsUnlocked());
        // Upper-case PASSWORD123 works too. The result is AllUnlocked, carrying SecretEmily as its
        // icon.
        SecretIconInfo info = ChatSecrets.DoesSignInUnlockSecret("PASSWORD123");
        Assert.Equal(SecretUnlockType.AllUnlocked, info.UnlockType);
        Assert.Equal(BuddyIconType.SecretEmily, info.SecretIcon);
        Assert.True(ChatSecrets.AreAllSecretsUnlocked());
    }

    [Fact]
    public void ScreenNameWithoutKeywordUnlocksNothing()
    {
        SecretIconInfo info = ChatSecrets.DoesSignInUnlockSecret("ada99");
        Assert.Equal(BuddyIconType.None, info.SecretIcon);
        Assert.Equal(SecretUnlockType.NotUnlocked, info.UnlockType);
        Assert.False(ChatSecrets.IsSecretBuddyIconUnlocked(BuddyIconType.SecretEmily));
    }

    [Fact]
    public void HexAndColourConvertBothWays()
    {
        // Channels are 0..255 scaled to 0..1: 0x80 = 128 gives 128/255, and alpha is 1.
        // ColorFromRGB(15, 0, 54) gives back "0F0036".
        Color color = ChatValues.ColorFromHex("FF8000");
        Assert.Equal(1f, color.r);
        Assert.Equal(128f / 255f, color.g);
        Assert.Equal(0f, color.b);
        Assert.Equal(1f, color.a);
        Assert.Equal("FF8000", ChatValues.HexFromColor(color));
        Assert.Equal("0F0036", ChatValues.HexFromColor(ChatValues.ColorFromRGB(15, 0, 54)));
    }

    [Fact]
    public void RandomPickNeverRepeatsTheLastOne()
    {
        // Starting from 0, each draw from the small range has to differ from the one before,
        // across 200 draws.
        int last = 0;
        for (int i = 0; i < 200; i++)
        {
            int next = ChatValues.RandomInt(0, 2, last);
            Assert.NotEqual(last, next);
            last = next;
        }
    }
}
