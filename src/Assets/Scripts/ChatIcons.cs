/*
 * Lists the buddy icons each of five chapters offers the player and turns any BuddyIconType into
 * the sprite name that draws it. The arrays decide which values belong to which chapter and in
 * what order. GetSpriteNameForBuddyIcon is one switch with a case for every value in those arrays,
 * for five further values at its top and for the Secret values; anything else comes back as an
 * empty string. SettingsBuddyIconBehavior calls it and assigns the result to a UISprite, handling
 * NoneSelected itself because that value has no case here.
 */
using UnityEngine;

public static class ChatIcons {
    /// <summary>
    /// Each chapter array holds 12 values in three rows of four, and no value appears in more than
    /// one of the five arrays, so a value belongs to one chapter only. The fields are public static
    /// and not readonly, so every reader shares the same array instances and a change to an element
    /// is seen by all of them.
    /// </summary>
    public static BuddyIconType[] Chapter1PlayerBuddyIcons = { BuddyIconType.LogoWhite, BuddyIconType.LogoBlack, BuddyIconType.LogoBlue, BuddyIconType.LogoGreen, 
                                                                 BuddyIconType.DaysLater, BuddyIconType.TheRing, BuddyIconType.HarryPotter, BuddyIconType.LordoftheRings,
                                                                 BuddyIconType.Blink182, BuddyIconType.RedHotChiliPeppers, BuddyIconType.Eminem, BuddyIconType.Avril };
    /// <summary>
    /// Position within an array is the only ordering these icons have; the switch below lists the
    /// same values in a different order, so change order here, not there.
    /// </summary>
    public static BuddyIconType[] Chapter2PlayerBuddyIcons = { BuddyIconType.Dog, BuddyIconType.Cat, BuddyIconType.Koala, BuddyIconType.Monkey,
                                                                 BuddyIconType.Matrix, BuddyIconType.Nemo, BuddyIconType.Pirates, BuddyIconType.KillBill,
                                                                 BuddyIconType.Beyonce, BuddyIconType.Britney, BuddyIconType.FiftyCent, BuddyIconType.LinkinPark };
    public static BuddyIconType[] Chapter3PlayerBuddyIcons = { BuddyIconType.Panda, BuddyIconType.Bear, BuddyIconType.Rabbit, BuddyIconType.Tiger,
                                                                 BuddyIconType.Incredibles, BuddyIconType.EternalSunshine, BuddyIconType.MeanGirls, BuddyIconType.Saw,
                                                                 BuddyIconType.Usher, BuddyIconType.EminemEncore, BuddyIconType.BlackEyedPeas, BuddyIconType.GreenDay };
    public static BuddyIconType[] Chapter4PlayerBuddyIcons = { BuddyIconType.Frog, BuddyIconType.Pig, BuddyIconType.Hamster, BuddyIconType.Octopus,
                                                                 BuddyIconType.WeddingCrashers, BuddyIconType.VForVendetta, BuddyIconType.Batman, BuddyIconType.SinCity,
                                                                 BuddyIconType.Coldplay, BuddyIconType.SystemOfADown, BuddyIconType.Gorillaz, BuddyIconType.MariahCarey };
    /// <summary>
    /// Chapter 5's ninth entry is an enum value separate from a similarly named chapter 1 entry,
    /// which keeps values from repeating across arrays and lets the two map to different sprites.
    /// </summary>
    public static BuddyIconType[] Chapter5PlayerBuddyIcons = { BuddyIconType.Elephant, BuddyIconType.Snake, BuddyIconType.Whale, BuddyIconType.Penguin,
                                                                 BuddyIconType.ThreeHundred, BuddyIconType.Borat, BuddyIconType.Cars, BuddyIconType.HighSchoolMusical,
                                                                 BuddyIconType.RedHotChiliPeppers2, BuddyIconType.GnarlesBarkley, BuddyIconType.JustinTimberlake, BuddyIconType.DanielPowter };

    /// <summary>
    /// Maps a type to its sprite name by matching it against the cases below; each case only
    /// assigns a string literal, so the result is never null. A type with no case, such as
    /// NoneSelected or any value not listed, keeps the string.Empty set first: passing Dog returns
    /// buddyicon_dog, while passing NoneSelected returns an empty string.
    /// </summary>
    public static string GetSpriteNameForBuddyIcon(BuddyIconType type) {
        string spriteName = string.Empty;
        // Case order has no effect on which case matches, because each label is a distinct
        // constant; the groups below are arranged by chapter for reading only.
        switch (type) {
            // These first five values are in none of the chapter arrays, yet each has a case, so a
            // caller passing one gets a real sprite name instead of the empty default.
            case BuddyIconType.EmilyColdplay:
                spriteName = "buddyicon_coldplay";
                break;
            case BuddyIconType.EmilySnowPatrol:
                spriteName = "buddyicon_snowpatrol";
                break;
            case BuddyIconType.EmilyMuse:
                spriteName = "buddyicon_muse";
                break;
            case BuddyIconType.EmilyDeathCab:
                spriteName = "buddyicon_deathcab";
                break;
            case BuddyIconType.EmilySnowPatrol2:
                // Here the sprite name is not built from the enum name at all; the switch is the
                // only link between a value and its sprite, so names cannot be derived by string
                // rules.
                spriteName = "buddyicon_eyesopen";
                break;
            // This and the following seven cases cover the eight chapter 1 values that are not
            // logos; they sit here rather than under the chapter 1 label, but every member of the
            // chapter 1 array still has a case.
            case BuddyIconType.Blink182:
                spriteName = "buddyicon_blink182";
                break;
            case BuddyIconType.RedHotChiliPeppers:
                spriteName = "buddyicon_rhcp";
                break;
            case BuddyIconType.Eminem:
                spriteName = "buddyicon_eminem";
                break;
            case BuddyIconType.Avril:
                spriteName = "buddyicon_avril";
                break;
            case BuddyIconType.HarryPotter:
                spriteName = "buddyicon_harrypotter";
                break;
            case BuddyIconType.LordoftheRings:
                spriteName = "buddyicon_lotr";
                break;
            // C# identifiers cannot start with a digit, so a sprite name beginning with digits
            // pairs with an enum value spelled in words; FiftyCent and ThreeHundred below follow
            // the same rule.
            case BuddyIconType.DaysLater:
                spriteName = "buddyicon_28dayslater";
                break;
            case BuddyIconType.TheRing:
                spriteName = "buddyicon_thering";
                break;

            //Chapter 1 Player Buddy Icons
            case BuddyIconType.LogoWhite:
                // The four logo values take numbered sprites in the same order as the first four
                // entries of the chapter 1 array: LogoWhite 1, LogoBlack 2, LogoBlue 3, LogoGreen
                // 4.
                spriteName = "buddyicon_logo1";
                break;
            case BuddyIconType.LogoBlack:
                spriteName = "buddyicon_logo2";
                break;
            case BuddyIconType.LogoBlue:
                spriteName = "buddyicon_logo3";
                break;
            case BuddyIconType.LogoGreen:
                spriteName = "buddyicon_logo4";
                break;
                
            //Chapter 2 Player Buddy Icons
            case BuddyIconType.Dog:
                // From here each labelled block has exactly 12 cases, one per value in the
                // matching chapter array, so a block and its array can be checked against each
                // other by count.
                spriteName = "buddyicon_dog";
                break;
            case BuddyIconType.Cat:
                spriteName = "buddyicon_cat";
                break;
            // Monkey comes before Koala here but after it in the array; only the array order
            // matters, since the switch looks each value up on its own.
            case BuddyIconType.Monkey:
                spriteName = "buddyicon_monkey";
                break;
            case BuddyIconType.Koala:
                spriteName = "buddyicon_koala";
                break;
            case BuddyIconType.Matrix:
                spriteName = "buddyicon_matrix";
                break;
            case BuddyIconType.Nemo:
                spriteName = "buddyicon_nemo";
                break;
            case BuddyIconType.Pirates:
                spriteName = "buddyicon_pirates";
                break;
            case BuddyIconType.KillBill:
                spriteName = "buddyicon_killbill";
                break;
            case BuddyIconType.Beyonce:
                spriteName = "buddyicon_beyonce";
                break;
            case BuddyIconType.Britney:
                spriteName = "buddyicon_britney";
                break;
            case BuddyIconType.FiftyCent:
                spriteName = "buddyicon_50cent";
                break;
            case BuddyIconType.LinkinPark:
                spriteName = "buddyicon_linkinpark";
                break;
                
            //Chapter 3 Player Buddy Icons
            case BuddyIconType.Bear:
                // Chapter 3's block begins Bear, Tiger, Panda, Rabbit while its array begins
                // Panda, Bear, Rabbit, Tiger; lookups are unaffected by the difference.
                spriteName = "buddyicon_bear";
                break;
            case BuddyIconType.Tiger:
                spriteName = "buddyicon_tiger";
                break;
            case BuddyIconType.Panda:
                spriteName = "buddyicon_panda";
                break;
            case BuddyIconType.Rabbit:
                spriteName = "buddyicon_rabbit";
                break;
            case BuddyIconType.Saw:
                spriteName = "buddyicon_saw";
                break;
            case BuddyIconType.MeanGirls:
                spriteName = "buddyicon_meangirls";
                break;
            case BuddyIconType.EternalSunshine:
                spriteName = "buddyicon_eternalsunshine";
                break;
            case BuddyIconType.Incredibles:
                spriteName = "buddyicon_incredibles";
                break;
            case BuddyIconType.GreenDay:
                spriteName = "buddyicon_greenday";
                break;
            case BuddyIconType.BlackEyedPeas:
                // Some sprite names are shortened forms of the enum name, as here and in several
                // chapter 5 cases; renaming an enum value does not require touching these strings,
                // and they must not be regenerated from the new name.
                spriteName = "buddyicon_tbep";
                break;
            case BuddyIconType.EminemEncore:
                spriteName = "buddyicon_encore";
                break;
            case BuddyIconType.Usher:
                spriteName = "buddyicon_usher";
                break;
                
            //Chapter 4 Player Buddy Icons
            case BuddyIconType.Frog:
                spriteName = "buddyicon_frog";
                break;
            case BuddyIconType.Pig:
                spriteName = "buddyicon_pig";
                break;
            case BuddyIconType.Hamster:
                spriteName = "buddyicon_hamster";
                break;
            case BuddyIconType.Octopus:
                spriteName = "buddyicon_octupus";
                break;
            case BuddyIconType.Gorillaz:
                spriteName = "buddyicon_gorillaz";
                break;
            case BuddyIconType.SystemOfADown:
                spriteName = "buddyicon_soad";
                break;
            case BuddyIconType.Coldplay:
                // This chapter 4 value maps to a sprite with an extra suffix, distinct from the
                // sprite of the first case in the switch, so the two values draw different images
                // even though their names overlap.
                spriteName = "buddyicon_coldplayxy";
                break;
            case BuddyIconType.MariahCarey:
                spriteName = "buddyicon_mariahcarey";
                break;
            case BuddyIconType.Batman:
                spriteName = "buddyicon_batman";
                break;
            case BuddyIconType.VForVendetta:
                spriteName = "buddyicon_vforvendetta";
                break;
            case BuddyIconType.WeddingCrashers:
                spriteName = "buddyicon_weddingcrashers";
                break;
            case BuddyIconType.SinCity:
                spriteName = "buddyicon_sincity";
                break;
                
            //Chapter 5 Player Buddy Icons
            case BuddyIconType.Elephant:
                spriteName = "buddyicon_elephant";
                break;
            case BuddyIconType.Snake:
                spriteName = "buddyicon_snake";
                break;
            case BuddyIconType.Whale:
                spriteName = "buddyicon_whale";
                break;
            case BuddyIconType.Penguin:
                spriteName = "buddyicon_penguin";
                break;
            case BuddyIconType.RedHotChiliPeppers2:
                // With its own 2-suffixed sprite, this value draws a different image from its
                // chapter 1 counterpart.
                spriteName = "buddyicon_rhcp2";
                break;
            case BuddyIconType.JustinTimberlake:
                // This case and the next two use short initial-style sprite names, another place
                // where the string cannot be rebuilt from the enum name.
                spriteName = "buddyicon_jt";
                break;
            case BuddyIconType.GnarlesBarkley:
                spriteName = "buddyicon_gb";
                break;
            case BuddyIconType.DanielPowter:
                spriteName = "buddyicon_dp";
                break;
            case BuddyIconType.ThreeHundred:
                spriteName = "buddyicon_300";
                break;
            case BuddyIconType.Borat:
                spriteName = "buddyicon_borat";
                break;
            case BuddyIconType.Cars:
                spriteName = "buddyicon_cars";
                break;
            case BuddyIconType.HighSchoolMusical:
                spriteName = "buddyicon_highschoolmusical";
                break;

            // SECRET ICONS
            case BuddyIconType.SecretEmily:
                // This secret value reuses the sprite name of the very first case in the switch
                // and is the only secret case without the buddyicon_sec_ prefix, so it draws the
                // same image as that non-secret value.
                spriteName = "buddyicon_coldplay";
                break;
            case BuddyIconType.SecretJulie:
                // All other secret cases return buddyicon_sec_ plus a short name; the prefix keeps
                // secret sprites apart from chapter sprites, so a secret value and a non-secret
                // value with similar names never share an image.
                spriteName = "buddyicon_sec_julie";
                break;
            case BuddyIconType.SecretTravis:
                spriteName = "buddyicon_sec_travis";
                break;
            case BuddyIconType.SecretBrad:
                // Whether a secret icon is available is not decided here: the switch has no side
                // effects, and secret values are paired with an unlock type through
                // SecretIconInfo.
                spriteName = "buddyicon_sec_brad";
                break;
            case BuddyIconType.SecretRobotLovesKitty:
                spriteName = "buddyicon_sec_kitty";
                break;
            case BuddyIconType.SecretHJTenchi:
                spriteName = "buddyicon_sec_hjtenchi";
                break;
            case BuddyIconType.SecretChilledChaos:
                spriteName = "buddyicon_sec_chaos";
                break;
            case BuddyIconType.SecretKappa:
                spriteName = "buddyicon_sec_kappa";
                break;
            case BuddyIconType.SecretIsaac:
                spriteName = "buddyicon_sec_isaac";
                break;
            case BuddyIconType.SecretZelda:
                spriteName = "buddyicon_sec_zelda";
                break;
            case BuddyIconType.SecretMinecraft:
                spriteName = "buddyicon_sec_minecraft";
                break;
            case BuddyIconType.SecretHalflife:
                spriteName = "buddyicon_sec_halflife";
                break;
            case BuddyIconType.SecretFallout:
                // Here the suffix is a different word from the enum name, so the two can be
                // renamed independently as long as the string keeps matching the sprite.
                spriteName = "buddyicon_sec_vault111";
                break;
            case BuddyIconType.SecretBorderlands:
                spriteName = "buddyicon_sec_borderlands";
                break;
            case BuddyIconType.SecretBioshock:
                spriteName = "buddyicon_sec_bioshock";
                break;
            case BuddyIconType.SecretDota:
                spriteName = "buddyicon_sec_dota";
                break;
            case BuddyIconType.SecretCibele:
                spriteName = "buddyicon_sec_cibele";
                break;
            case BuddyIconType.SecretSunlight:
                spriteName = "buddyicon_sec_sunlight";
                break;
            case BuddyIconType.SecretWalkingDead:
                spriteName = "buddyicon_sec_walkingdead";
                break;
            case BuddyIconType.SecretStanley:
                spriteName = "buddyicon_sec_stanley";
                break;
            case BuddyIconType.SecretDodgeball:
                spriteName = "buddyicon_sec_dodgeball";
                break;
            case BuddyIconType.SecretElegy:
                spriteName = "buddyicon_sec_elegy";
                break;
            case BuddyIconType.SecretJobSim:
                spriteName = "buddyicon_sec_jobsim";
                break;
            case BuddyIconType.SecretMushroom11:
                spriteName = "buddyicon_sec_mushroom11";
                break;
            case BuddyIconType.SecretGrimecraft:
                spriteName = "buddyicon_sec_grimecraft";
                break;
            case BuddyIconType.SecretRadiohead:
                spriteName = "buddyicon_sec_radiohead";
                break;
            case BuddyIconType.SecretNIN:
                spriteName = "buddyicon_sec_nin";
                break;
            case BuddyIconType.SecretDFA1979:
                // The digits in the enum name are dropped from the sprite name.
                spriteName = "buddyicon_sec_dfa";
                break;
            case BuddyIconType.SecretProdigy:
                spriteName = "buddyicon_sec_prodigy";
                break;
            case BuddyIconType.SecretDaftPunk:
                spriteName = "buddyicon_sec_daftpunk";
                break;
            case BuddyIconType.SecretInterpol:
                spriteName = "buddyicon_sec_interpol";
                break;
            case BuddyIconType.SecretStrokes:
                spriteName = "buddyicon_sec_strokes";
                break;
            case BuddyIconType.SecretModestMouse:
                spriteName = "buddyicon_sec_modestmouse";
                break;
            case BuddyIconType.SecretSnowPatrol:
                spriteName = "buddyicon_sec_snowpatrol";
                break;
            case BuddyIconType.SecretArcadeFire:
                spriteName = "buddyicon_sec_arcadefire";
                break;
            case BuddyIconType.SecretSigurRos:
                spriteName = "buddyicon_sec_sigurros";
                break;
            case BuddyIconType.SecretFNAF:
                spriteName = "buddyicon_sec_fnaf";
                break;
            case BuddyIconType.SecretElderScrolls:
                spriteName = "buddyicon_sec_elderscrolls";
                break;
            case BuddyIconType.SecretHotlineMiami:
                spriteName = "buddyicon_sec_hotlinemiami";
                break;
            case BuddyIconType.SecretUndertale:
                spriteName = "buddyicon_sec_undertale";
                break;
            case BuddyIconType.SecretCrash:
                spriteName = "buddyicon_sec_crash";
                break;
            case BuddyIconType.SecretKingdomHearts:
                spriteName = "buddyicon_sec_kingdomhearts";
                break;
            case BuddyIconType.SecretKindaFunny:
                spriteName = "buddyicon_sec_kindafunny";
                break;
            case BuddyIconType.SecretJackSepticEye:
                spriteName = "buddyicon_sec_jacksepticeye";
                break;
            case BuddyIconType.SecretDoge:
                spriteName = "buddyicon_sec_doge";
                break;
            case BuddyIconType.SecretKreygasm:
                spriteName = "buddyicon_sec_kreygasm";
                break;
            case BuddyIconType.SecretPokemon:
                spriteName = "buddyicon_sec_pokemon";
                break;
            case BuddyIconType.SecretDeathCab:
                spriteName = "buddyicon_sec_deathcab";
                break;
            case BuddyIconType.SecretRust:
                spriteName = "buddyicon_sec_rust";
                break;
            case BuddyIconType.SecretTF2:
                spriteName = "buddyicon_sec_tf2";
                break;
            case BuddyIconType.SecretPortal:
                spriteName = "buddyicon_sec_portal";;
                break;
            case BuddyIconType.SecretGTA:
                spriteName = "buddyicon_sec_gta";
                break;
            case BuddyIconType.SecretDodger:
                spriteName = "buddyicon_sec_dodger";
                break;
            case BuddyIconType.SecretSSundee:
                spriteName = "buddyicon_sec_ssundee";
                break;
            case BuddyIconType.SecretPewDiePie:
                spriteName = "buddyicon_sec_pewdiepie";
                break;
            case BuddyIconType.SecretSqueezie:
                spriteName = "buddyicon_sec_squeezie";
                break;
            case BuddyIconType.SecretNyanCat:
                spriteName = "buddyicon_sec_nyancat";
                break;
            case BuddyIconType.SecretASevenfold:
                spriteName = "buddyicon_sec_asevenfold";
                break;
            case BuddyIconType.SecretJohnCena:
                spriteName = "buddyicon_sec_johncena";
                break;
            case BuddyIconType.SecretClippy:
                // Final case; a secret value added to BuddyIconType without a case of its own
                // falls through to the empty default instead of raising an error.
                spriteName = "buddyicon_sec_clippy";
                break;
        }
        // Single exit: every path, matched or not, ends here with a literal or string.Empty.
        return spriteName;
    }
}
