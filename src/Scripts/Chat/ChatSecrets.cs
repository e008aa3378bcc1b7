/*
 * Tracks which of sixty hidden chat buddy icons the player has unlocked, keeping one integer flag
 * per icon in Unity's PlayerPrefs under a key spelled exactly like its property name. Five fixed
 * arrays of twelve icons set the page layout, and the methods that walk every icon reach those
 * arrays only through the page count and the index-to-array lookup. Two switch methods map an icon
 * enum value to its flag property, so code holding an icon value can read or write its flag
 * without naming the property. The sign-in check lowercases a username, takes the first keyword
 * branch that matches it, and uses those switches to record a new unlock and report the outcome.
 */
using UnityEngine;
using System;

/// <summary>
/// Static with no fields of its own beyond the page arrays: all unlock state lives in PlayerPrefs,
/// so it survives restarts and every caller in the process sees the same flags.
/// </summary>
public static class ChatSecrets {

    /// <summary>
    /// First page, index 0. The array order is the order in which AreAllSecretsUnlocked and
    /// UnlockAllSecretIcons visit icons. Each of the five pages holds twelve entries, and each of
    /// the sixty secret icons appears on exactly one page. The field is public and not readonly, so
    /// replacing or editing it changes what those walks cover.
    /// </summary>
    public static BuddyIconType[] SecretBuddyIconsPage1 = 
    {
        BuddyIconType.SecretEmily,
        BuddyIconType.SecretJulie,
        BuddyIconType.SecretTravis,
        BuddyIconType.SecretBrad,
        BuddyIconType.SecretRobotLovesKitty,
        BuddyIconType.SecretChilledChaos,
        BuddyIconType.SecretHJTenchi,
        BuddyIconType.SecretKappa,
        BuddyIconType.SecretIsaac,
        BuddyIconType.SecretZelda,
        BuddyIconType.SecretMinecraft,
        BuddyIconType.SecretHalflife
    };

    /// <summary>
    /// Second page, index 1, twelve icons. Only icons listed on some page are covered by
    /// AreAllSecretsUnlocked and UnlockAllSecretIcons. An icon added to the enum and to the
    /// switches but left off every page would be ignored by both.
    /// </summary>
    public static BuddyIconType[] SecretBuddyIconsPage2 = 
    {
        BuddyIconType.SecretFallout,
        BuddyIconType.SecretBorderlands,
        BuddyIconType.SecretBioshock,
        BuddyIconType.SecretDota,
        BuddyIconType.SecretCibele,
        BuddyIconType.SecretSunlight,
        BuddyIconType.SecretWalkingDead,
        BuddyIconType.SecretStanley,
        BuddyIconType.SecretDodgeball,
        BuddyIconType.SecretElegy,
        BuddyIconType.SecretJobSim,
        BuddyIconType.SecretMushroom11
    };

    /// <summary>
    /// Third page, index 2, twelve icons, returned by GetSecretPageForIndex(2).
    /// </summary>
    public static BuddyIconType[] SecretBuddyIconsPage3 = 
    {
        BuddyIconType.SecretGrimecraft,
        BuddyIconType.SecretNIN,
        BuddyIconType.SecretRadiohead,
        BuddyIconType.SecretDFA1979,
        BuddyIconType.SecretProdigy,
        BuddyIconType.SecretDaftPunk,
        BuddyIconType.SecretInterpol,
        BuddyIconType.SecretStrokes,
        BuddyIconType.SecretModestMouse,
        BuddyIconType.SecretSnowPatrol,
        BuddyIconType.SecretArcadeFire,
        BuddyIconType.SecretSigurRos
    };

    /// <summary>
    /// Fourth page, index 3, twelve icons. It includes one of the four icons whose label text is
    /// fully replaced in GetLabelForSecretIcon.
    /// </summary>
    public static BuddyIconType[] SecretBuddyIconsPage4 = 
    {
        BuddyIconType.SecretFNAF,
        BuddyIconType.SecretElderScrolls,
        BuddyIconType.SecretHotlineMiami,
        BuddyIconType.SecretUndertale,
        BuddyIconType.SecretCrash,
        BuddyIconType.SecretKingdomHearts,
        BuddyIconType.SecretKindaFunny,
        BuddyIconType.SecretJackSepticEye,
        BuddyIconType.SecretDoge,
        BuddyIconType.SecretKreygasm,
        BuddyIconType.SecretPokemon,
        BuddyIconType.SecretDeathCab
    };

    /// <summary>
    /// Fifth and last page, index 4. It is the highest index GetSecretPageForIndex maps, which is
    /// why Pages returns 5.
    /// </summary>
    public static BuddyIconType[] SecretBuddyIconsPage5 = 
    {
        BuddyIconType.SecretRust,
        BuddyIconType.SecretTF2,
        BuddyIconType.SecretPortal,
        BuddyIconType.SecretGTA,
        BuddyIconType.SecretDodger,
        BuddyIconType.SecretSSundee,
        BuddyIconType.SecretPewDiePie,
        BuddyIconType.SecretSqueezie,
        BuddyIconType.SecretClippy,
        BuddyIconType.SecretNyanCat,
        BuddyIconType.SecretJohnCena,
        BuddyIconType.SecretASevenfold
    };

    /// <summary>
    /// Hard-coded page count used as the exclusive upper bound of both page loops. It must equal
    /// the number of branches in GetSecretPageForIndex: a value of 6 would let index 5 return null,
    /// and the loops would then throw on secrets.Length.
    /// </summary>
    public static int Pages {
        get {
            return 5;
        }
    }
    
    /// <summary>
    /// Maps a zero-based page index to its array: 0 gives page one and 4 gives page five. Any other
    /// value, including -1 or 5, matches no branch and returns null, so callers must stay within 0
    /// to Pages - 1. The stored array object itself is returned, so writing into the result edits
    /// the page for every later caller.
    /// </summary>
    public static BuddyIconType[] GetSecretPageForIndex( int pageIndex ) {
        // Null is the result for every index outside 0 to 4. Callers get no exception here and
        // must check for it themselves.
        BuddyIconType[] secrets = null;
        
        if (pageIndex == 0) {
            secrets = SecretBuddyIconsPage1;
        } else if (pageIndex == 1) {
            secrets = SecretBuddyIconsPage2;
        } else if (pageIndex == 2) {
            secrets = SecretBuddyIconsPage3;
        } else if (pageIndex == 3) {
            secrets = SecretBuddyIconsPage4;
        } else if (pageIndex == 4) {
            secrets = SecretBuddyIconsPage5;
        }
        
        return secrets;
    }
    
    /// <summary>
    /// Every flag property follows this pattern. GetInt falls back to 0 when the key has never been
    /// written, so a fresh install reads as locked. Only a stored 1 reads as unlocked, so a stored
    /// 2 or -1 also reads false. The key string is the persistence identity: changing it would
    /// leave previously saved progress under the old key, where nothing reads it.
    /// </summary>
    public static bool SecretEmilyUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretEmilyUnlocked", 0) == 1;
        }
        set {
            // The setter writes 1 for true and 0 for false, so passing false locks the icon again.
            // Nothing here calls PlayerPrefs.Save, so reaching disk depends on Unity's own saving
            // of preferences when the application quits, or on a Save call made somewhere else.
            PlayerPrefs.SetInt("SecretEmilyUnlocked", (value ? 1 : 0) );
        }
    }
    
    /// <summary>
    /// Same key-equals-name scheme as above. The properties are declared in a slightly different
    /// order from the page-one array, for example this one comes before the Brad and Travis flags.
    /// Declaration order has no effect on behaviour.
    /// </summary>
    public static bool SecretJulieUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretJulieUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretJulieUnlocked", (value ? 1 : 0) );
        }
    }
    
    public static bool SecretBradUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretBradUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretBradUnlocked", (value ? 1 : 0) );
        }
    }
    
    /// <summary>
    /// Because each flag has its own key, unlocking one icon never touches another. The only calls
    /// that write many flags in a row are UnlockAllSecretIcons and the all-unlock branch of the
    /// sign-in check.
    /// </summary>
    public static bool SecretTravisUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretTravisUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretTravisUnlocked", (value ? 1 : 0) );
        }
    }
    
    public static bool SecretRobotLovesKittyUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretRobotLovesKittyUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretRobotLovesKittyUnlocked", (value ? 1 : 0) );
        }
    }
    
    public static bool SecretHJTenchiUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretHJTenchiUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretHJTenchiUnlocked", (value ? 1 : 0) );
        }
    }
    
    public static bool SecretChilledChaosUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretChilledChaosUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretChilledChaosUnlocked", (value ? 1 : 0) );
        }
    }

    /// <summary>
    /// A username containing any of the words tested for this icon in DoesSignInUnlockSecret,
    /// including the broad word "unlock", ends up writing this key.
    /// </summary>
    public static bool SecretKappaUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretKappaUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretKappaUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretZeldaUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretZeldaUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretZeldaUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretIsaacUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretIsaacUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretIsaacUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretHalflifeUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretHalflifeUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretHalflifeUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretMinecraftUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretMinecraftUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretMinecraftUnlocked", (value ? 1 : 0) );
        }
    }

    /// <summary>
    /// Flags for the second page start here, with the same default-0 read and 1/0 write. The read
    /// and write switches below must each have a case for every property, or that icon can only be
    /// reached by naming the property directly.
    /// </summary>
    public static bool SecretFalloutUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretFalloutUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretFalloutUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretBorderlandsUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretBorderlandsUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretBorderlandsUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretBioshockUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretBioshockUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretBioshockUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretDotaUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretDotaUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretDotaUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretCibeleUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretCibeleUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretCibeleUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretSunlightUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretSunlightUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretSunlightUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretWalkingDeadUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretWalkingDeadUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretWalkingDeadUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretStanleyUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretStanleyUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretStanleyUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretDodgeballUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretDodgeballUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretDodgeballUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretElegyUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretElegyUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretElegyUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretJobSimUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretJobSimUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretJobSimUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretMushroom11Unlocked {
        get {
            return PlayerPrefs.GetInt("SecretMushroom11Unlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretMushroom11Unlocked", (value ? 1 : 0) );
        }
    }

    /// <summary>
    /// Flags for the third page start here. As with the others, the key text must match the
    /// property name character for character to keep existing saves readable.
    /// </summary>
    public static bool SecretGrimecraftUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretGrimecraftUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretGrimecraftUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretNINUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretNINUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretNINUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretRadioheadUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretRadioheadUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretRadioheadUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretDFA1979Unlocked {
        get {
            return PlayerPrefs.GetInt("SecretDFA1979Unlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretDFA1979Unlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretProdigyUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretProdigyUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretProdigyUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretDaftPunkUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretDaftPunkUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretDaftPunkUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretInterpolUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretInterpolUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretInterpolUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretStrokesUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretStrokesUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretStrokesUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretModestMouseUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretModestMouseUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretModestMouseUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretArcadeFireUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretArcadeFireUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretArcadeFireUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretSnowPatrolUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretSnowPatrolUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretSnowPatrolUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretSigurRosUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretSigurRosUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretSigurRosUnlocked", (value ? 1 : 0) );
        }
    }

    /// <summary>
    /// Flags for the fourth page start here. The Doge flag in this group is read and written
    /// normally even though its label comes from a special override.
    /// </summary>
    public static bool SecretFNAFUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretFNAFUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretFNAFUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretElderScrollsUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretElderScrollsUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretElderScrollsUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretHotlineMiamiUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretHotlineMiamiUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretHotlineMiamiUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretUndertaleUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretUndertaleUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretUndertaleUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretCrashUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretCrashUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretCrashUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretKingdomHeartsUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretKingdomHeartsUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretKingdomHeartsUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretKindaFunnyUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretKindaFunnyUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretKindaFunnyUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretJackSepticEyeUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretJackSepticEyeUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretJackSepticEyeUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretDogeUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretDogeUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretDogeUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretKreygasmUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretKreygasmUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretKreygasmUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretPokemonUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretPokemonUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretPokemonUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretDeathCabUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretDeathCabUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretDeathCabUnlocked", (value ? 1 : 0) );
        }
    }

    /// <summary>
    /// Flags for the fifth page start here. This group includes two of the four icons whose labels
    /// are overridden.
    /// </summary>
    public static bool SecretRustUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretRustUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretRustUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretTF2Unlocked {
        get {
            return PlayerPrefs.GetInt("SecretTF2Unlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretTF2Unlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretPortalUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretPortalUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretPortalUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretGTAUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretGTAUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretGTAUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretDodgerUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretDodgerUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretDodgerUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretSSundeeUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretSSundeeUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretSSundeeUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretPewDiePieUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretPewDiePieUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretPewDiePieUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretSqueezieUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretSqueezieUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretSqueezieUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretClippyUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretClippyUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretClippyUnlocked", (value ? 1 : 0) );
        }
    }

    public static bool SecretNyanCatUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretNyanCatUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretNyanCatUnlocked", (value ? 1 : 0) );
        }
    }
    
    public static bool SecretJohnCenaUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretJohnCenaUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretJohnCenaUnlocked", (value ? 1 : 0) );
        }
    }

    /// <summary>
    /// Last of the sixty flags, matching the last entry on page five. Any new icon needs a property
    /// like this one, a case in both switch methods, an entry on a page, and possibly a keyword
    /// branch and a label.
    /// </summary>
    public static bool SecretASevenfoldUnlocked {
        get {
            return PlayerPrefs.GetInt("SecretASevenfoldUnlocked", 0) == 1;
        }
        set {
            PlayerPrefs.SetInt("SecretASevenfoldUnlocked", (value ? 1 : 0) );
        }
    }

    /// <summary>
    /// Sets one icon's persistent flag from its enum value by dispatching to the matching property.
    /// Passing false locks that icon again. UnlockAllSecretIcons and the sign-in check both write
    /// flags only through this method.
    /// </summary>
    public static void SetSecretBuddyIconUnlocked( BuddyIconType icon, bool isUnlocked ) {
        switch( icon ) {
            case BuddyIconType.SecretEmily:
                SecretEmilyUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretJulie:
                SecretJulieUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretTravis:
                SecretTravisUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretBrad:
                SecretBradUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretRobotLovesKitty:
                SecretRobotLovesKittyUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretHJTenchi:
                SecretHJTenchiUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretChilledChaos:
                SecretChilledChaosUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretKappa:
                SecretKappaUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretIsaac:
                SecretIsaacUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretZelda:
                SecretZeldaUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretMinecraft:
                SecretMinecraftUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretHalflife:
                SecretHalflifeUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretFallout:
                SecretFalloutUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretBorderlands:
                SecretBorderlandsUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretBioshock:
                SecretBioshockUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretDota:
                SecretDotaUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretCibele:
                SecretCibeleUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretSunlight:
                SecretSunlightUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretWalkingDead:
                SecretWalkingDeadUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretStanley:
                SecretStanleyUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretDodgeball:
                SecretDodgeballUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretElegy:
                SecretElegyUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretJobSim:
                SecretJobSimUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretMushroom11:
                SecretMushroom11Unlocked = isUnlocked;
            break;
            case BuddyIconType.SecretGrimecraft:
                SecretGrimecraftUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretRadiohead:
                SecretRadioheadUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretNIN:
                SecretNINUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretDFA1979:
                SecretDFA1979Unlocked = isUnlocked;
            break;
            case BuddyIconType.SecretProdigy:
                SecretProdigyUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretDaftPunk:
                SecretDaftPunkUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretInterpol:
                SecretInterpolUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretStrokes:
                SecretStrokesUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretModestMouse:
                SecretModestMouseUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretSnowPatrol:
                SecretSnowPatrolUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretArcadeFire:
                SecretArcadeFireUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretSigurRos:
                SecretSigurRosUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretFNAF:
                SecretFNAFUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretElderScrolls:
                SecretElderScrollsUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretHotlineMiami:
                SecretHotlineMiamiUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretUndertale:
                SecretUndertaleUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretCrash:
                SecretCrashUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretKingdomHearts:
                SecretKingdomHeartsUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretKindaFunny:
                SecretKindaFunnyUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretJackSepticEye:
                SecretJackSepticEyeUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretDoge:
                SecretDogeUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretKreygasm:
                SecretKreygasmUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretPokemon:
                SecretPokemonUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretDeathCab:
                SecretDeathCabUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretRust:
                SecretRustUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretTF2:
                SecretTF2Unlocked = isUnlocked;
            break;
            case BuddyIconType.SecretPortal:
                SecretPortalUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretGTA:
                SecretGTAUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretDodger:
                SecretDodgerUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretSSundee:
                SecretSSundeeUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretPewDiePie:
                SecretPewDiePieUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretSqueezie:
                SecretSqueezieUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretClippy:
                SecretClippyUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretNyanCat:
                SecretNyanCatUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretJohnCena:
                SecretJohnCenaUnlocked = isUnlocked;
            break;
            case BuddyIconType.SecretASevenfold:
                SecretASevenfoldUnlocked = isUnlocked;
            break;
            // Enum values without a case, such as BuddyIconType.None or any non-secret icon, write
            // nothing. Calling this with None, which the sign-in check can produce, is therefore
            // harmless.
            default:
                break;
        }
    }

    /// <summary>
    /// Reads one icon's persistent flag by dispatching to its property. It is the read side of
    /// SetSecretBuddyIconUnlocked and covers the same sixty icons.
    /// </summary>
    public static bool IsSecretBuddyIconUnlocked( BuddyIconType icon ) {
        // False is the answer for any value without a case below, so None and non-secret icons
        // always count as locked.
        bool retVal = false;

        switch( icon ) {
            case BuddyIconType.SecretEmily:
                retVal = SecretEmilyUnlocked;
                break;
            case BuddyIconType.SecretBrad:
                retVal = SecretBradUnlocked;
                break;
            case BuddyIconType.SecretTravis:
                retVal = SecretTravisUnlocked;
                break;
            case BuddyIconType.SecretJulie:
                retVal = SecretJulieUnlocked;
                break;
            case BuddyIconType.SecretRobotLovesKitty:
                retVal = SecretRobotLovesKittyUnlocked;
                break;
            case BuddyIconType.SecretHJTenchi:
                retVal = SecretHJTenchiUnlocked;
                break;
            case BuddyIconType.SecretChilledChaos:
                retVal = SecretChilledChaosUnlocked;
                break;
            case BuddyIconType.SecretKappa:
                retVal = SecretKappaUnlocked;
                break;
            case BuddyIconType.SecretIsaac:
                retVal = SecretIsaacUnlocked;
                break;
            case BuddyIconType.SecretZelda:
                retVal = SecretZeldaUnlocked;
                break;
            case BuddyIconType.SecretMinecraft:
                retVal = SecretMinecraftUnlocked;
                break;
            case BuddyIconType.SecretHalflife:
                retVal = SecretHalflifeUnlocked;
                break;
            case BuddyIconType.SecretFallout:
                retVal = SecretFalloutUnlocked;
                break;
            case BuddyIconType.SecretBorderlands:
                retVal = SecretBorderlandsUnlocked;
                break;
            case BuddyIconType.SecretDota:
                retVal = SecretDotaUnlocked;
                break;
            case BuddyIconType.SecretBioshock:
                retVal = SecretBioshockUnlocked;
                break;
            case BuddyIconType.SecretCibele:
                retVal = SecretCibeleUnlocked;
                break;
            case BuddyIconType.SecretSunlight:
                retVal = SecretSunlightUnlocked;
                break;
            case BuddyIconType.SecretWalkingDead:
                retVal = SecretWalkingDeadUnlocked;
                break;
            case BuddyIconType.SecretStanley:
                retVal = SecretStanleyUnlocked;
                break;
            case BuddyIconType.SecretDodgeball:
                retVal = SecretDodgeballUnlocked;
                break;
            case BuddyIconType.SecretElegy:
                retVal = SecretElegyUnlocked;
                break;
            case BuddyIconType.SecretJobSim:
                retVal = SecretJobSimUnlocked;
                break;
            case BuddyIconType.SecretMushroom11:
                retVal = SecretMushroom11Unlocked;
                break;
            case BuddyIconType.SecretGrimecraft:
                retVal = SecretGrimecraftUnlocked;
                break;
            case BuddyIconType.SecretRadiohead:
                retVal = SecretRadioheadUnlocked;
                break;
            case BuddyIconType.SecretNIN:
                retVal = SecretNINUnlocked;
                break;
            case BuddyIconType.SecretDFA1979:
                retVal = SecretDFA1979Unlocked;
                break;
            case BuddyIconType.SecretProdigy:
                retVal = SecretProdigyUnlocked;
                break;
            case BuddyIconType.SecretDaftPunk:
                retVal = SecretDaftPunkUnlocked;
                break;
            case BuddyIconType.SecretInterpol:
                retVal = SecretInterpolUnlocked;
                break;
            case BuddyIconType.SecretStrokes:
                retVal = SecretStrokesUnlocked;
                break;
            case BuddyIconType.SecretModestMouse:
                retVal = SecretModestMouseUnlocked;
                break;
            case BuddyIconType.SecretSnowPatrol:
                retVal = SecretSnowPatrolUnlocked;
                break;
            case BuddyIconType.SecretArcadeFire:
                retVal = SecretArcadeFireUnlocked;
                break;
            case BuddyIconType.SecretSigurRos:
                retVal = SecretSigurRosUnlocked;
                break;
            case BuddyIconType.SecretFNAF:
                retVal = SecretFNAFUnlocked;
                break;
            case BuddyIconType.SecretElderScrolls:
                retVal = SecretElderScrollsUnlocked;
                break;
            case BuddyIconType.SecretHotlineMiami:
                retVal = SecretHotlineMiamiUnlocked;
                break;
            case BuddyIconType.SecretUndertale:
                retVal = SecretUndertaleUnlocked;
                break;
            case BuddyIconType.SecretCrash:
                retVal = SecretCrashUnlocked;
                break;
            case BuddyIconType.SecretKingdomHearts:
                retVal = SecretKingdomHeartsUnlocked;
                break;
            case BuddyIconType.SecretKindaFunny:
                retVal = SecretKindaFunnyUnlocked;
                break;
            case BuddyIconType.SecretJackSepticEye:
                retVal = SecretJackSepticEyeUnlocked;
                break;
            case BuddyIconType.SecretDoge:
                retVal = SecretDogeUnlocked;
                break;
            case BuddyIconType.SecretKreygasm:
                retVal = SecretKreygasmUnlocked;
                break;
            case BuddyIconType.SecretPokemon:
                retVal = SecretPokemonUnlocked;
                break;
            case BuddyIconType.SecretDeathCab:
                retVal = SecretDeathCabUnlocked;
                break;
            case BuddyIconType.SecretRust:
                retVal = SecretRustUnlocked;
                break;
            case BuddyIconType.SecretTF2:
                retVal = SecretTF2Unlocked;
                break;
            case BuddyIconType.SecretPortal:
                retVal = SecretPortalUnlocked;
                break;
            case BuddyIconType.SecretGTA:
                retVal = SecretGTAUnlocked;
                break;
            case BuddyIconType.SecretDodger:
                retVal = SecretDodgerUnlocked;
                break;
            case BuddyIconType.SecretSSundee:
                retVal = SecretSSundeeUnlocked;
                break;
            case BuddyIconType.SecretPewDiePie:
                retVal = SecretPewDiePieUnlocked;
                break;
            case BuddyIconType.SecretSqueezie:
                retVal = SecretSqueezieUnlocked;
                break;
            case BuddyIconType.SecretClippy:
                retVal = SecretClippyUnlocked;
                break;
            case BuddyIconType.SecretNyanCat:
                retVal = SecretNyanCatUnlocked;
                break;
            case BuddyIconType.SecretJohnCena:
                retVal = SecretJohnCenaUnlocked;
                break;
            case BuddyIconType.SecretASevenfold:
                retVal = SecretASevenfoldUnlocked;
                break;
            // Reached for None and non-secret icons, leaving retVal false. Because of this, a page
            // entry that had no case here would make AreAllSecretsUnlocked return false forever.
            default:
                break;
        }
        
        return retVal;
    }

    /// <summary>
    /// Returns true only if every icon on every page reads as unlocked, stopping at the first
    /// locked one. Example: if pages one and two are fully unlocked and the first icon on page
    /// three is locked, it does 24 successful reads, then one failing read, then stops after 25
    /// flag reads. With no pages, or only empty pages, it would return true.
    /// </summary>
    public static bool AreAllSecretsUnlocked() {
        bool retVal = true;

        int pageIndex = 0;
        BuddyIconType[] secrets = null;

        // retVal is part of the loop condition because the inner break only leaves the for loop.
        // Without it, the walk would go on reading the remaining pages after a failure, although
        // the result would still be false.
        while( retVal && pageIndex < Pages ) {
            secrets = GetSecretPageForIndex( pageIndex );

            // Relies on GetSecretPageForIndex never returning null for indexes below Pages. A null
            // page would throw here.
            for( int i = 0; i < secrets.Length; i++ ) {
                if( false == IsSecretBuddyIconUnlocked( secrets[i] ) ) {
                    retVal = false;
                    break;
                }
            }

            // The index still advances after a failure. That does no harm, because retVal being
            // false ends the while loop on its next check.
            pageIndex++;
        }
        return retVal;
    }

    /// <summary>
    /// Writes true to every icon on all five pages, sixty SetInt calls, with no check of the
    /// current values. It runs whether or not the icons are already unlocked. The sign-in check
    /// calls it for the all-unlock match.
    /// </summary>
    public static void UnlockAllSecretIcons() {
        int pageIndex = 0;
        BuddyIconType[] secrets = null;

        // Bounded by Pages just like the check above, so both walks cover the same set of icons.
        while( pageIndex < Pages ) {
            secrets = GetSecretPageForIndex( pageIndex );

            for (int i = 0; i < secrets.Length; i++) {
                // Writing goes through the switch, so a page entry with no case there would be
                // silently skipped rather than raising an error.
                SetSecretBuddyIconUnlocked( secrets[i], true );
            }

            pageIndex++;
        }
    }

    /// <summary>
    /// Builds the two-line display text for an icon in three steps. First the switch picks a first
    /// line, or keeps the default for unlisted values. Then a fixed second line is appended after a
    /// CRLF. Finally four specific icons have the whole text replaced. Non-secret icons still get a
    /// result built from the default first line plus the suffix.
    /// </summary>
    public static string GetLabelForSecretIcon( BuddyIconType iconType ) {
        // Start value kept for every icon without a case, including non-secret ones. The four
        // icons overridden at the end also have no case, so they pass through this value before it
        // is replaced.
        string label = "not secret";
        switch (iconType) {
            case BuddyIconType.SecretEmily:
                label = "emily's";
                break;
            case BuddyIconType.SecretJulie:
                label = "julie's";
                break;
            case BuddyIconType.SecretTravis:
                label = "travis's";
                break;
            case BuddyIconType.SecretBrad:
                label = "brad's";
                break;
            case BuddyIconType.SecretRobotLovesKitty:
                label = "robot loves kitty";
                break;
            case BuddyIconType.SecretHJTenchi:
                label = "hjtenchi";
                break;
            case BuddyIconType.SecretChilledChaos:
                label = "chilled chaos";
                break;
            case BuddyIconType.SecretKappa:
                label = "kappa";
                break;
            case BuddyIconType.SecretIsaac:
                label = "binding of isaac";
                break;
            case BuddyIconType.SecretZelda:
                label = "zelda";
                break;
            case BuddyIconType.SecretMinecraft:
                label = "crafting";
                break;
            case BuddyIconType.SecretFallout:
                label = "fallout";
                break;
            case BuddyIconType.SecretBorderlands:
                label = "borderlands";
                break;
            case BuddyIconType.SecretBioshock:
                label = "bioshock";
                break;
            case BuddyIconType.SecretDota:
                label = "dota";
                break;
            case BuddyIconType.SecretCibele:
                label = "cibele";
                break;
            case BuddyIconType.SecretSunlight:
                label = "actual sunlight";
                break;
            case BuddyIconType.SecretWalkingDead:
                label = "the walking dead";
                break;
            case BuddyIconType.SecretStanley:
                label = "the stanley parable";
                break;
            case BuddyIconType.SecretDodgeball:
                label = "disco dodgeball";
                break;
            case BuddyIconType.SecretElegy:
                label = "elegy for a dead world";
                break;
            case BuddyIconType.SecretJobSim:
                label = "job simulator";
                break;
            case BuddyIconType.SecretMushroom11:
                label = "mushroom 11";
                break;
            case BuddyIconType.SecretGrimecraft:
                label = "coheed and cambria";
                break;
            case BuddyIconType.SecretRadiohead:
                label = "radiohead";
                break;
            case BuddyIconType.SecretNIN:
                label = "nine inch nails";
                break;
            case BuddyIconType.SecretDFA1979:
                label = "death from above 1979";
                break;
            case BuddyIconType.SecretProdigy:
                label = "prodigy";
                break;
            case BuddyIconType.SecretDaftPunk:
                label = "daft punk";
                break;
            case BuddyIconType.SecretInterpol:
                label = "interpol";
                break;
            case BuddyIconType.SecretStrokes:
                label = "the strokes";
                break;
            case BuddyIconType.SecretModestMouse:
                label = "modest mouse";
                break;
            case BuddyIconType.SecretSnowPatrol:
                label = "snow patrol";
                break;
            case BuddyIconType.SecretArcadeFire:
                label = "arcade fire";
                break;
            case BuddyIconType.SecretSigurRos:
                label = "sigur ros";
                break;
            case BuddyIconType.SecretFNAF:
                label = "freddy fazbear";
                break;
            case BuddyIconType.SecretElderScrolls:
                label = "elder scrolls: morrowind";
                break;
            case BuddyIconType.SecretHotlineMiami:
                label = "hotline miami";
                break;
            case BuddyIconType.SecretUndertale:
                label = "undertale";
                break;
            case BuddyIconType.SecretCrash:
                label = "crash bandicoot";
                break;
            case BuddyIconType.SecretKingdomHearts:
                label = "kingdom hearts";
                break;
            case BuddyIconType.SecretKindaFunny:
                label = "kinda funny videos";
                break;
            case BuddyIconType.SecretJackSepticEye:
                label = "jack septic eye";
                break;
            case BuddyIconType.SecretKreygasm:
                label = "kreygasm";
                break;
            case BuddyIconType.SecretPokemon:
                label = "pokemon";
                break;
            case BuddyIconType.SecretDeathCab:
                label = "death cab for cutie";
                break;
            case BuddyIconType.SecretRust:
                label = "rust";
                break;
            case BuddyIconType.SecretTF2:
                label = "team fortress 2";
                break;
            case BuddyIconType.SecretPortal:
                label = "portal";
                break;
            case BuddyIconType.SecretGTA:
                label = "grand theft auto";
                break;
            case BuddyIconType.SecretDodger:
                label = "dodger";
                break;
            case BuddyIconType.SecretSSundee:
                label = "ssundee";
                break;
            case BuddyIconType.SecretPewDiePie:
                label = "pewdiepie";
                break;
            case BuddyIconType.SecretSqueezie:
                label = "squeezie";
                break;
            case BuddyIconType.SecretNyanCat:
                label = "nyan cat";
                break;
            case BuddyIconType.SecretASevenfold:
                label = "avenged sevenfold";
                break;
            // Unlisted icons leave the default first line untouched, so the suffix below is
            // appended to it as well.
            default:
                break;
        }

        // Appended to every label built so far, so each result has two lines split by "\r\n". The
        // overrides below replace the whole string, suffix included, rather than adding to it.
        label += "\r\nikon kilidi açıldı";

        // Four icons get fully custom two-line text that ignores the switch result. Example: for
        // the first icon checked here, the switch keeps the default, the suffix is appended, and
        // then this assignment replaces everything. The last override carries its own version of
        // the fixed text.
        if (iconType == BuddyIconType.SecretHalflife) {
            label = "half life 3\r\nconfirmed!";
        } else if (iconType == BuddyIconType.SecretDoge) {
            label = "much secret, very unlock\r\nwow.";
        } else if (iconType == BuddyIconType.SecretJohnCena) {
            label = "JOHHHNNN\r\nCEEEENNAA";
        } else if (iconType == BuddyIconType.SecretClippy) {
            label = "Hey! Tüm ikonların\r\nkilidini açmışsınız :)";
        }

        return label;
    }

    public static SecretIconInfo DoesSignInUnlockSecret( string username ) {
        // parse to see if unlock string is part of the username. if so, that icon is unlocked.
        string compareStr = username.ToLower();

        // Defaults to no icon and NotUnlocked, which is the result when no branch matches. In that
        // case nothing is written to PlayerPrefs.
        SecretIconInfo retVal;
        retVal = new SecretIconInfo();
        retVal.SecretIcon = BuddyIconType.None;
        retVal.UnlockType = SecretUnlockType.NotUnlocked;

        // Holds the matched icon until the final block. The branches only choose an icon, and all
        // flag reads and writes happen after the chain.
        BuddyIconType tmpType = BuddyIconType.None;

        // The first two tests need the whole lowercased name to be equal, not just contain the
        // text. "Password123" therefore matches after lowercasing, but "password1234" does not and
        // falls through to the substring tests. The icon field is set to the first page-one icon
        // so the caller receives a non-None icon along with AllUnlocked.
        if( compareStr.Equals( "password123" ) ) { // get all of them
            retVal.SecretIcon = BuddyIconType.SecretEmily; // quick and dirty. unlock all! :D
            retVal.UnlockType = SecretUnlockType.AllUnlocked;
        } else if( compareStr.Equals( "emerly35" ) ) {
            tmpType = BuddyIconType.SecretEmily;
        } else if( compareStr.Contains( "travis" ) ) {
            tmpType = BuddyIconType.SecretTravis;
        } else if( compareStr.Contains( "brad" ) ) {
            tmpType = BuddyIconType.SecretBrad;
        } else if( compareStr.Contains( "jules" ) || compareStr.Contains("julie")) {
            tmpType = BuddyIconType.SecretJulie;
        } else if( compareStr.Contains( "robot" ) || compareStr.Contains( "kitty" ) ) {
            tmpType = BuddyIconType.SecretRobotLovesKitty;
        } else if (compareStr.Contains("hjtenchi")) {
            tmpType = BuddyIconType.SecretHJTenchi;
        } else if (compareStr.Contains("chilledchaos")) {
            tmpType = BuddyIconType.SecretChilledChaos;
        } else if (compareStr.Contains("kappa") || compareStr.Contains("twitch") || compareStr.Contains("unlock")) {
            tmpType = BuddyIconType.SecretKappa;
        } else if (compareStr.Contains("biblethump") || compareStr.Contains("isaac") || compareStr.Contains("binding")) {
            tmpType = BuddyIconType.SecretIsaac;
        } else if (compareStr.Contains("zelda") || compareStr.Contains("hyrule") || compareStr.Contains("triforce") || compareStr.Contains("game")) {
            tmpType = BuddyIconType.SecretZelda;
        } else if (compareStr.Contains("notch") || compareStr.Contains("creeper") || compareStr.Contains("minecraft")) {
            tmpType = BuddyIconType.SecretMinecraft;
        } else if (compareStr.Contains("halflife") || compareStr.Contains("confirmed") || compareStr.Contains("lambda") || compareStr.Contains("gordan") || compareStr.Contains("freeman")) {
            tmpType = BuddyIconType.SecretHalflife;
        } else if (compareStr.Contains("fallout") || compareStr.Contains("vaultboy") || compareStr.Contains("wasteland")) {
            tmpType = BuddyIconType.SecretFallout;
        } else if (compareStr.Contains("borderlands") || compareStr.Contains("pandora") || compareStr.Contains("vaulthunter")) {
            tmpType = BuddyIconType.SecretBorderlands;
        } else if (compareStr.Contains("dota") || compareStr.Contains("valve") || compareStr.Contains("ancient")) {
            tmpType = BuddyIconType.SecretDota;
        } else if (compareStr.Contains("daddy") || compareStr.Contains("bioshock") || compareStr.Contains("andrew") || compareStr.Contains("ryan")) {
            tmpType = BuddyIconType.SecretBioshock;
        } else if (compareStr.Contains("cibele") || compareStr.Contains("valtameri")) {
            tmpType = BuddyIconType.SecretCibele;
        } else if (compareStr.Contains("sunlight") || compareStr.Contains("willoneill") || compareStr.Contains("actual")) {
            tmpType = BuddyIconType.SecretSunlight;
        } else if (compareStr.Contains("walkingdead") || compareStr.Contains("telltale") || compareStr.Contains("zombie")) {
            tmpType = BuddyIconType.SecretWalkingDead;
        } else if (compareStr.Contains("stanley") || compareStr.Contains("parable") || compareStr.Contains("story") || compareStr.Contains("cheat")) {
            tmpType = BuddyIconType.SecretStanley;
        } else if (compareStr.Contains("disco") || compareStr.Contains("dodgeball") || compareStr.Contains("82apps")) {
            tmpType = BuddyIconType.SecretDodgeball;
        } else if (compareStr.Contains("elegy") || compareStr.Contains("popcannibal") || compareStr.Contains("deadworld")) {
            tmpType = BuddyIconType.SecretElegy;
        } else if (compareStr.Contains("jobbot") || compareStr.Contains("simulator") || compareStr.Contains("owlchemy")) {
            tmpType = BuddyIconType.SecretJobSim;
        } else if (compareStr.Contains("shroom") || compareStr.Contains("untame")) {
            tmpType = BuddyIconType.SecretMushroom11;
        } else if (compareStr.Contains("grimecraft") || compareStr.Contains("coheed") || compareStr.Contains("cambria")) {
            tmpType = BuddyIconType.SecretGrimecraft;
        } else if (compareStr.Contains("radio") || compareStr.Contains("thief")) {
            tmpType = BuddyIconType.SecretRadiohead;
        } else if (compareStr.Contains("teeth") || compareStr.Contains("nineinch") || compareStr.Contains("nail")) {
            tmpType = BuddyIconType.SecretNIN;
        } else if (compareStr.Contains("fromabove") || compareStr.Contains("1979")) {
            tmpType = BuddyIconType.SecretDFA1979;
        } else if (compareStr.Contains("prodigy") || compareStr.Contains("outnumbered") || compareStr.Contains("outgunned")) {
            tmpType = BuddyIconType.SecretProdigy;
        } else if (compareStr.Contains("daft") || compareStr.Contains("discovery") || compareStr.Contains("punk")) {
            tmpType = BuddyIconType.SecretDaftPunk;
        } else if (compareStr.Contains("interpol") || compareStr.Contains("brightlights")) {
            tmpType = BuddyIconType.SecretInterpol;
        } else if (compareStr.Contains("stroke") || compareStr.Contains("isthisit")) {
            tmpType = BuddyIconType.SecretStrokes;
        } else if (compareStr.Contains("modest") || compareStr.Contains("mouse") || compareStr.Contains("antartica")) {
            tmpType = BuddyIconType.SecretModestMouse;
        } else if (compareStr.Contains("snow") || compareStr.Contains("patrol") || compareStr.Contains("allover")) {
            tmpType = BuddyIconType.SecretSnowPatrol;
        } else if (compareStr.Contains("arcade") || compareStr.Contains("fire") || compareStr.Contains("funeral")) {
            tmpType = BuddyIconType.SecretArcadeFire;
        } else if (compareStr.Contains("sigur") || compareStr.Contains("iceland") || compareStr.Contains("agaetis") || compareStr.Contains("byrjun")) {
            tmpType = BuddyIconType.SecretSigurRos;
        } else if (compareStr.Contains("fivenights") || compareStr.Contains("freddy") || compareStr.Contains("fazbear") || compareStr.Contains("toonster") || compareStr.Contains("2mas")) {
            tmpType = BuddyIconType.SecretFNAF;
        } else if (compareStr.Contains("elder") || compareStr.Contains("scrolls") || compareStr.Contains("morrowind") || compareStr.Contains("cybarian")) {
            tmpType = BuddyIconType.SecretElderScrolls;
        } else if (compareStr.Contains("under") || compareStr.Contains("flowey") || compareStr.Contains("bobbysmiles")) {
            tmpType = BuddyIconType.SecretUndertale;
        } else if (compareStr.Contains("hotline") || compareStr.Contains("miami") || compareStr.Contains("minisvet") || compareStr.Contains("gr4ybyt3")) {
            tmpType = BuddyIconType.SecretHotlineMiami;
        } else if (compareStr.Contains("crash") || compareStr.Contains("bandicoot") || compareStr.Contains("galco")) {
            tmpType = BuddyIconType.SecretCrash;
        } else if (compareStr.Contains("kingdom") || compareStr.Contains("hearts") || compareStr.Contains("rogerxblake") || compareStr.Contains("bloodberry")) {
            tmpType = BuddyIconType.SecretKingdomHearts;
        } else if (compareStr.Contains("kinda") || compareStr.Contains("funny")) {
            tmpType = BuddyIconType.SecretKindaFunny;
        } else if (compareStr.Contains("septiceye") || compareStr.Contains("jackseptic")) {
            tmpType = BuddyIconType.SecretJackSepticEye;
        } else if (compareStr.Contains("doge") || compareStr.Contains("rogerxblake") || compareStr.Contains("much")) {
            tmpType = BuddyIconType.SecretDoge;
        } else if (compareStr.Contains("kreygasm") || compareStr.Contains("orgasm") || compareStr.Contains("orgy")) {
            tmpType = BuddyIconType.SecretKreygasm;
        } else if (compareStr.Contains("pokemon") || compareStr.Contains("pokeball") || compareStr.Contains("ashketchum") || compareStr.Contains("furiousfox") || compareStr.Contains("squirtle")) {
            tmpType = BuddyIconType.SecretPokemon;
        } else if (compareStr.Contains("deathcab") || compareStr.Contains("cutie") || compareStr.Contains("atlantic") || compareStr.Contains("farias") ) {
            tmpType = BuddyIconType.SecretDeathCab;
        } else if (compareStr.Contains("rust") || compareStr.Contains("survive")) {
            tmpType = BuddyIconType.SecretRust;
        } else if (compareStr.Contains("team") || compareStr.Contains("fortress")) {
            tmpType = BuddyIconType.SecretTF2;
        } else if (compareStr.Contains("portal") || compareStr.Contains("glad0s") || compareStr.Contains("chell") ) {
            tmpType = BuddyIconType.SecretPortal;
        } else if (compareStr.Contains("theft") || compareStr.Contains("auto") || compareStr.Contains("vice") || compareStr.Contains("city")) {
            tmpType = BuddyIconType.SecretGTA;
        } else if (compareStr.Contains("dodger") || compareStr.Contains("dexbonus")) {
            tmpType = BuddyIconType.SecretDodger;
        } else if (compareStr.Contains("sundee") || compareStr.Contains("creeper")) {
            tmpType = BuddyIconType.SecretSSundee;
        } else if (compareStr.Contains("pew") || compareStr.Contains("diepie")) {
            tmpType = BuddyIconType.SecretPewDiePie;
        } else if (compareStr.Contains("squeezie")) {
            tmpType = BuddyIconType.SecretSqueezie;
        } else if (compareStr.Contains("clippy") || compareStr.Contains("word") || compareStr.Contains("paperclip")) {
            tmpType = BuddyIconType.SecretClippy;
        } else if (compareStr.Contains("nyan") || compareStr.Contains("cat")) {
            tmpType = BuddyIconType.SecretNyanCat;
        } else if (compareStr.Contains("john") || compareStr.Contains("cena") || compareStr.Contains("mytime") ) {
            tmpType = BuddyIconType.SecretJohnCena;
        } else if (compareStr.Contains("avenged") || compareStr.Contains("sevenfold") || compareStr.Contains("fallen") ) {
            tmpType = BuddyIconType.SecretASevenfold;
        }

        // Only a non-all-unlock outcome is settled here. SecretIcon is always set to the match,
        // which is None when nothing matched.
        if( retVal.UnlockType != SecretUnlockType.AllUnlocked ) {
            retVal.SecretIcon = tmpType;
            // A matched icon is written and reported as Unlocked only if it was still locked. A
            // repeat sign-in with the same name returns NotUnlocked but keeps the matched icon in
            // SecretIcon. A caller can tell "already had it" (icon set, NotUnlocked) from "no
            // match" (None, NotUnlocked).
            if( tmpType != BuddyIconType.None && false == IsSecretBuddyIconUnlocked( tmpType ) ) {
                SetSecretBuddyIconUnlocked( tmpType, true );
                retVal.UnlockType = SecretUnlockType.Unlocked;
            } else {
                retVal.UnlockType = SecretUnlockType.NotUnlocked;
            }
        } else {
            // The all-unlock match writes all sixty flags. It reports AllUnlocked even when every
            // icon was already unlocked, because no flags are read on this path.
            UnlockAllSecretIcons();
        }
        return retVal;
    }
}
