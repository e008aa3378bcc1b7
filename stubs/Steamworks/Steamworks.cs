// Stand-in for Steamworks.NET and the Steam client (a sign-in service, not rebuilt): Steam counts as running
// only when FriendsFile names a file of friends, one a line: persona name, state, coplay time in seconds
// (for example "Ada,Online,3600"). The overlay prints the address; achievements are recorded and printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class SteamManager
{
    public static string FriendsFile;

    public static bool Initialized
    {
        get { return FriendsFile != null && File.Exists(FriendsFile); }
    }
}

namespace Steamworks
{
    public struct CSteamID
    {
        public ulong m_SteamID;

        public CSteamID(ulong id)
        {
            m_SteamID = id;
        }
    }

    public enum EPersonaState
    {
        k_EPersonaStateOffline = 0,
        k_EPersonaStateOnline = 1,
        k_EPersonaStateBusy = 2,
        k_EPersonaStateAway = 3,
        k_EPersonaStateSnooze = 4,
    }

    [Flags]
    public enum EFriendFlags
    {
        k_EFriendFlagNone = 0,
        k_EFriendFlagImmediate = 4,
    }

    public static class SteamFriends
    {
        class Friend
        {
            public string Name;
            public EPersonaState State;
            public int CoplayTime;
        }

        static List<Friend> Friends()
        {
            return File.ReadAllLines(SteamManager.FriendsFile)
                .Where(line => line.Trim().Length > 0)
                .Select(line =>
                {
                    string[] parts = line.Split(',');
                    int n = parts.Length;
                    return new Friend
                    {
                        Name = string.Join(",", parts.Take(n - 2)).Trim(),
                        State = (EPersonaState)Enum.Parse(typeof(EPersonaState), "k_EPersonaState" + parts[n - 2].Trim(), true),
                        CoplayTime = int.Parse(parts[n - 1].Trim()),
                    };
                }).ToList();
        }

        static Friend Get(CSteamID id)
        {
            return Friends()[(int)id.m_SteamID - 1];
        }

        /// <summary>
        /// Counts every friend in the file, whatever the flags; Steam counts only the friends that
        /// match them.
        /// </summary>
        public static int GetFriendCount(EFriendFlags flags)
        {
            return Friends().Count;
        }

        /// <summary>
        /// The flags are ignored, and an ID here is the friend's position among the file's
        /// non-blank lines, counting from 1; Steam returns the friend's real 64-bit ID.
        /// </summary>
        public static CSteamID GetFriendByIndex(int index, EFriendFlags flags)
        {
            return new CSteamID((ulong)index + 1);
        }

        public static string GetFriendPersonaName(CSteamID id)
        {
            return Get(id).Name;
        }

        public static EPersonaState GetFriendPersonaState(CSteamID id)
        {
            return Get(id).State;
        }

        static List<CSteamID> CoplayFriends()
        {
            List<Friend> friends = Friends();
            return Enumerable.Range(0, friends.Count).Where(i => friends[i].CoplayTime > 0)
                .Select(i => new CSteamID((ulong)i + 1)).ToList();
        }

        public static int GetCoplayFriendCount()
        {
            return CoplayFriends().Count;
        }

        public static CSteamID GetCoplayFriend(int index)
        {
            return CoplayFriends()[index];
        }

        public static int GetFriendCoplayTime(CSteamID id)
        {
            return Get(id).CoplayTime;
        }

        public static void ActivateGameOverlayToWebPage(string url)
        {
            Host.Report("steam overlay: " + url);
        }
    }

    public static class SteamUtils
    {
        public static bool IsOverlayEnabled()
        {
            return SteamManager.Initialized;
        }
    }

    public static class SteamUserStats
    {
        public static bool SetAchievement(string name)
        {
            Host.Report("steam achievement: " + name);
            return SteamManager.Initialized;
        }

        public static bool StoreStats()
        {
            return SteamManager.Initialized;
        }
    }
}
