/*
 * Holds the fixed display text, the PlayerPrefs keys and the typed accessors for everything the
 * game saves, plus small color, easing and random helpers. The public key strings are used
 * directly. The per-chapter choice keys are private and reached only through the properties
 * further down, which read or write PlayerPrefs on every access without caching. Booleans are
 * saved as the ints 1 and 0. Colors are saved as six-digit hex strings, which ColorFromHex and
 * HexFromColor convert to and from Color. The other strings are fixed text: status messages, color
 * tags, name pools, character usernames, and profile and away texts grouped by script.
 */
using UnityEngine;

public static class ChatValues {

    //The Following are the Keys for Player Preferences and what we save to disk

    public static string PlayerNameKey         = "PlayerNameKey";
    /// <summary>
    /// The string values, not the field names, are what PlayerPrefs stores under. Changing a value
    /// leaves data saved under the old string unreachable. The values must also stay distinct, or
    /// two settings would share one stored slot.
    /// </summary>
    public static string PlayerScreennameKey   = "PlayerScreennameKey";
    public static string PlayerIconKey         = "PlayerIconKey";
    public static string BackgroundColorKey    = "BackgroundColorKey";
    public static string TextColorKey          = "TextColorKey";
    public static string CurrentLevelKey	= "CurrentLevelKey";

    //These are Keys For The Compound Ink Variables

    public static string OtherUsername 		   = "emerly35";

    /// <summary>
    /// Private, so chapter choices are written only through the matching properties below, which
    /// fix how each one is encoded: bools as 1/0, ints as they are.
    /// </summary>
    static string Chapter1DislikesColdplayKey  	 = "Chapter1DislikesColdplayKey";
    static string Chapter1TypeOfSchoolKey        = "Chapter1TypeOfSchoolKey";
    static string Chapter1DidPromiseKey        	 = "Chapter1DidPromiseKey";
    static string Chapter1WentToPartyKey         = "Chapter1WentToPartyKey";

    static string Chapter2ActivityKey            = "Chapter2ActivityKey";
    static string Chapter2QuestionKey            = "Chapter2QuestionKey";

    static string Chapter3EmilyVisitKey			 = "Chapter3EmilyVisitKey";
    /// <summary>
    /// The stored key is the singular "Chapter3EmmaDecisionKey", unlike the field name. Only the
    /// string matters for saved data, so keep it unchanged if the field is renamed.
    /// </summary>
    static string Chapter3EmmaDecisionsKey 		 = "Chapter3EmmaDecisionKey";
    static string Chapter3BoundariesKey 		 = "Chapter3BoundariesKey";
    static string Chapter3WeekendKey 
        = "Chapter3WeekendKey";
    static string Chapter3WillDrinkKey 
        = "Chapter3WillDrinkKey";
    static string Chapter3RejectReasonKey 
        = "Chapter3RejectReasonKey";

    static string Chapter4PlayerTalkEmilyKey = "Chapter4PlayerTalkEmilyKey";
    static string Chapter4TypeOfExcuseKey 	 = "Chapter4TypeOfExcuseKey";
    static string Chapter4PlayerLikesEmmaKey = "Chapter4PlayerLikesEmmaKey";

    //Text Values

    public static string InstructionsTyping				= "mesaj yazmak için tuşlara basın";
    public static string InstructionsSending			= "mesajı göndermek için enter tuşuna basın ";
    public static string AwayText 						= "uzakta ";
    public static string SignOutText					= "oturumu kapattı";
    public static string SignInText 					= "oturum açtı";
    /// <summary>
    /// Bracketed RRGGBB tags that NGUI labels read as a color change when BBCode is enabled;
    /// "[000000]" is black.
    /// </summary>
    public static string PlayerBBCode                   = "[F20000]";
    public static string OtherBBCode                    = "[0000F2]";
    public static string TextBBCode                     = "[000000]";
    /// <summary>
    /// Plain six hex digits with no brackets. This is the same form that ColorFromHex parses and
    /// that the color properties store.
    /// </summary>
    public static string DisabledTextColor              = "696862";

    //Name Pool

    public static string[] PlayerNames = new string[] {

        "Dave", "Mike", "Calvin", "Trevor", "Ziba", "Jenna", "Alex", "Alix", "Julia", "Itay",
        "Kyle", "Eric", "Erin", "Carrie", "Michael", "Devin", "Josh", "Richie", "Billy", "Ethan",
        "Colin", "Chris", "Aidan", "Pub", "Nern1", "Gabe", "Nate", "Patrick", "Leah", "Sara",
        "Sloane", "Zoey", "Naomi", "Nicole", "Jamie", "Rachel", "Adri", "Sarah", "Jen", "Kristen",
        "John", "Lisa", "Will", "Hilary", "Pam"
    };

    public static string[] ScreenNames = new string[] {

        "buddy001", "buddy002", "buddy003", "buddy004", "buddy005", "buddy006", "buddy007", "buddy008", "buddy009", "buddy010",
        "buddy011", "buddy012", "buddy013", "buddy014", "buddy015", "buddy016", "buddy017", "buddy018", "buddy019", "buddy020",
        "buddy021", "buddy022", "buddy023", "buddy024", "buddy025", "buddy026", "buddy027", "buddy028", "buddy029", "buddy030",
        "buddy031", "buddy032", "buddy033", "buddy034", "buddy035", "buddy036", "buddy037", "buddy038", "buddy039", "buddy040",
        "buddy041", "buddy042", "buddy043", "buddy044", "buddy045", "buddy046", "buddy047", "buddy048", "buddy049", "buddy050",
        "buddy051", "buddy052", "buddy053", "buddy054", "buddy055", "buddy056", "buddy057", "buddy058", "buddy059", "buddy060",
        "buddy061", "buddy062", "buddy063", "buddy064", "buddy065", "buddy066", "buddy067", "buddy068", "buddy069", "buddy070",
        "buddy071", "buddy072", "buddy073", "buddy074", "buddy075", "buddy076", "buddy077", "buddy078", "buddy079", "buddy080",
        "buddy081", "buddy082", "buddy083", "buddy084", "buddy085", "buddy086", "buddy087", "buddy088", "buddy089", "buddy090",
        "buddy091", "buddy092", "buddy093", "buddy094", "buddy095", "buddy096", "buddy097", "buddy098", "buddy099", "buddy100",
        "buddy101", "buddy102", "buddy103", "buddy104", "buddy105", "buddy106", "buddy107", "buddy108", "buddy109", "buddy110",
        "buddy111", "buddy112", "buddy113", "buddy114", "buddy115", "buddy116", "buddy117", "buddy065", "buddy119", "buddy120",
        "buddy121", "buddy122", "buddy123", "buddy124", "buddy125", "buddy126", "buddy127", "buddy128", "buddy129", "buddy130",
        "buddy131" 
    };

    //Character ScreenNames

    public static string JulieUsername  = "xXjules21Xx";
    public static string TravisUsername = "TravisDaMan";
    public static string BradUsername   = "BradDarko23";
    public static string EmmaUsername   = "emmagem64";
    public static string MikeUsername   = "ExciteMike";



    //Character Buddy Info 


     //Chapter 1
    public static string Script1BuddyInfo = "güzel bir dünyada yaşıyoruz.\r\nevet yaşıyoruz,\r\nevet yaşıyoruz.\r\n~ coldplay ~\r\n\r\nneden ölümden korkuyorsun? şarkının biteceğini bilmen, dinlemene engel değil. xXx";
    /// <summary>
    /// {0} is a composite-format slot, so this text needs string.Format or a similar call with one
    /// argument before it is shown. Shown raw, it prints the placeholder itself. Any literal brace
    /// added to the text would have to be doubled.
    /// </summary>
    public static string Script2BuddyInfo = "kalbim patlamak üzere,\r\nsenin mükemmel gözlerinde,\r\nmasmavi okyanuslar,\r\nve tertemiz gökyüzü.\r\nxx Snow Patrol xx\r\n\r\ngülümsemek istemediğimde bile beni güldürüyorsun.\r\r\n{0}.";

     //Chapter 2

    public static string Script3BuddyInfo = "vaktimiz tükeniyor,\r\nyerin altına itemezsin,\r\nçığlıklarını bastıramayız.\r\n~ Muse[-]\r\n\r\nbazen en derin yara izleri,\r\nkimsenin göremediği birinden.\r\n\r\nDeniyorum.";

     //Chapter 3

    public static string Script4BuddyInfo = "beni yoruyor gibisin,\r\nbatan kış güneşimiz misali...\r\nçünkü ben o eski ben değilim.\r\nDeath Cab\r\n\r\naşk birinin ölüşünü izliyor,\r\npeki senin ölüşünü kim izleyecek?\r\n\r\nyardımını istemem.";

     //Chapter 4

    public static string Script5BuddyInfo = "Tartışmak ne zaman zorlaşsa,\r\nMantıklı olmayacaksın,\r\nAma dilim uslanmaz,\r\nMezarımı kazmaya devam ediyor.\r\n\r\nBu karanlık odadan yürüyeceğiz,\r\nSon bir kez daha.\r\n\r\nGeçmiş sadece bu.";






    #region Script 1

    //Julie Script 1
    public static string Script1JulieInfo =

        "ve eğer ikinci bir şansım olursa,\r\nondan dans etmesini istiyorum,\r\nçünkü o hep beni bekletiyor.\r\nxX blink 182 Xx\r\n" +
        "                  Hızlı Yaşa,\r\n                Hep Gül,\r\n                  Çok Sev."
    ;


    //Travis Script 1
    public static string Script1TravisInfo = "bomba parti bu hafta sonu\r\ntüm sınıf davetlidir \r\n\r\nbenim evimde - içkinizi getirin\r\n\r\nbayanlar lütfen.\r\n\r\ndalgaları durduramazsın,\r\nama sörf yapmayı öğrenebilirsin.";

    //Brad Script 1
    public static string Script1BradInfo = "Kendimi ölürken gördüğüm rüyalar,\r\nEn sevdiğim rüyalarım\r\n\r\nBoş zamanları\r\nÇekirdek yiyerek geçirmek gibi,\r\nZehirli şehrimiz\r\nşehrimiz, şehrimiz.\r\n\r\n28:06:42:12";

    public static string Script1JulieAway = "travis'in partisi";
    public static string Script1TravisAway = "destansı parti bu gece";
    public static string Script1BradAway = "gitar çalıyor";


    #endregion

    #region Script 2

    public static string Script2TravisInfoNoEmily = "yalnız ;]";
    public static string Script2TravisInfoWithEmily = "benim kız ;]";
    /// <summary>
    /// Another {0} slot, placed between the club notice and the closing lines. Like
    /// Script2BradInfo, it has to be formatted before display.
    /// </summary>
    public static string Script2TravisInfo = "sörf kulübü\r\n\r\n7-9 perşembe\r\n2.kat SAU\r\n\r\n{0}\r\n\r\nhayat bir dalga,\r\nyakala onu.\r\nseni seviyorum baba";
    public static string Script2BradInfoNoEmily = "Tek istediğim daha çok benim gibi,\r\ndaha az senin gibi olmak. - Linkin Park";
    public static string Script2BradInfoWithEmily = "10.07.02\r\n :]";
    public static string Script2BradInfo = "Hatalar ve Pişmanlıklar\r\nGitarist\r\n\r\nBizi izlemeye devam edin\r\nKahve Evi\r\nSalı saat 8\r\n\r\n{0}";
    public static string Script2JulieInfo =

        "Kızlar oğlanları sevmez\r\nonlar arabaları ve parayı sever\r\nOğlanlar kızlara\r\nkomik olmadıklarında gülerler\r\n\r\nxXx\r\nhadi içelim\r\n&sevgilin kıskansın\r\nxXx"
        ;

    public static string Script2EmmaInfo =

        "Uzun siyah botlar,\r\nuzun kahverengi saçlar,\r\no çok tatlı\r\nbenden uzak dur bakışıyla.\r\n- Jet\r\n\r\nGeçmişte yaşama,\r\nyoksa şimdiyi kaçırırsın."
        ;

    public static string Script2MikeInfo =
        
        "kendimi açıklayacak şarkı sözleri seçmek zorunda olsaydım, büyük olasılıkla şunlar olurdu:\r\n\r\nhey... ya, hey ya, hey... ya, hey ya, hey... ya, hey ya, hey... ya, hey ya. (oh oh)\r\n- outkast\r\n\r\n:p"
        ;
    
    public static string Script2JulieAway = "bir kere yaşıyorsun";
    public static string Script2TravisAway = "sörf tahtasında duran ahbap";
    public static string Script2BradAway = "M&R çalışması";


    #endregion

    #region Script 3

    //Mike Script 3
    public static string Script3MikeInfo =
        
        "illet olalım, işte anlaşma.\r\nçekimlik tomurcuk kapıda.\r\niçinde kafayı bulalım,\r\nburada kafayı bulalım.\r\n- black eyed peas\r\n\r\nküçük şeyleri zorlama...\r\nonlar zaten küçük şeyler."
        ;

    //Julie Script 3

    public static string Script3JulieInfo =

        "bana kim olmam gerektiğini söyleme,\r\nbana neyin doğru olduğunu söylemeye çalışma,\r\nçeneni kapat, çeneni kapat, çeneni kapat,\r\nduymak istemiyorum.\r\n- simple plan -\r\n\r\nalex <3\r\nşimdi ve daima"
        ;

    public static string Script3EmmaInfo =

        "aydınlat, aydınlat,\r\nbir seçeneğin varmış gibi,\r\nsesimi duymasan bile,\r\nsenin yanında olacağım sevgilim.\r\n~ run - snow patrol ~\r\n\r\nbir yolunu bul,\r\ngünün birinde."
    ;

    public static string Script3BradInfo =

        "Hatalar ve Pişmanlıklar\r\nŞarkıcı ve Gitarist\r\n\r\nDAVULCU ARANIYOR\r\nseçmeler - yurtta\r\nÇarşamba saat 6\r\n\r\nboş sokakta yürüyorum,\r\nkırık hayaller bulvarında."
        ;

    public static string Script3TravisInfo =

        "sörf kulübü kayıtları\r\nsadece bu hafta\r\n\r\ndalgaları durduramazsın,\r\nama sörf yapmayı öğrenebilirsin.\r\n\r\n\r\nSonsuza dek benimle\r\nseni seviyorum baba"
        ;

    public static string Script3EmmaAway = "panik yapma.";
    public static string Script3JulieAway = "brett'in yurdu soğuk";
    public static string Script3BradAway = "grup toplantısı";
    public static string Script3TravisAway = "güzel bir dünya";



    #endregion

    #region Script 4

    //Brad Script 4

    public static string Script4BradInfo =

        "Hatalar ve Pişmanlıklar\r\nŞarkıcı, Gitarist, Basçı, Davulcu\r\n\r\nsiktirin gidin lan.\r\nhepsini ben yapacağım.\r\nbu lanet grupta olamazsınız.\r\n\r\nGüneşin parıldadığı,\r\nçölde dans etmek."
        ;

    //Travis Script 4

    public static string Script4TravisInfo =

        "bana iyi olduğunu söyle,\r\nevet, her şey yolunda.\r\n\r\n\r\nsekiz sene önceydi,\r\nhala dün gibi geliyor,\r\nacın gittikçe büyüyor.\r\n\r\nseni özledim baba."
        ;
    //Julie Script 4

    public static string Script4JulieInfo =

        "şimdilik umduğundan daha fazlası mıyım?\r\nduymak istediğin şeyleri\r\nsana söylemek için yanıp tutuşuyordum\r\nçünkü bu hafta ben buyum\r\nxX fall out boy Xx\r\n\r\nbenim birtanem ve sadece sen\r\nsteve <3"
        ;

    //Mike Script 4

    public static string Script4MikeInfo =

        "Girişimciler Kulübü\r\nİnovasyon Merkezi\r\nSalı saat 6-10\r\n\r\n\r\nVe benim tek duymak istediğim,\r\nmesajın bip sesi.\r\nRüyalarım, öpüşmeliler,\r\nçünkü uyuyamıyorum."
        ;

    //Emma Script 4

    public static string Script4EmmaInfo =

        "ışıklar evinin yolunda rehber olacak,\r\nve kemiklerini yakacak,\r\nve ben seni iyileştirmeye çalışacağım.\r\n- coldplay -\r\n\r\ninsanlar değişir,\r\nanılar değil.\r\n\r\ngüneşle ölmek için gözlerinizi kapatın"
        ;

    public static string Script4BradAway = "her uygulama grup çalışmasıdır";
    public static string Script4TravisAway = "her şey yolunda.";
    public static string Script4JuleAway = "dave ile takılıyor";
    public static string Script4EmmaAway = "Seaglopur.";


    #endregion

    #region Script 5


    //Brad Script 5

    

    public static string Script5BradWithEmilyInfo = "Gitarist\r\nBir grup arıyorum\r\n\r\nhaksızlık ettiklerime,\r\nbirkaç parça daha çalalım.\r\n\r\nSeni yıkmak istiyorum, en kötü şekilde.\r\n- Taking Back Sunday";
    public static string Script5BradNoEmilyInfo = "Hatalar ve Pişmanlıklar\r\nŞarkıcı, Gitarist, Davulcu\r\n\r\nRögar\r\nCumartesi saat 7\r\n\r\nBu cehennemden kaçamıyorum.\r\nO kadar çok denedim ki.\r\nAma hala içerde tıkılıyım.";

    //Travis Script 5

    public static string Script5TravisWithEmilyInfo =

        "Devam edeceğiz, Devam edeceğiz,\r\nÖlüp gitmiş olmana rağmen,\r\nAnıların bizimle olacak.\r\n\r\nTeninin altı bir ev misali,\r\nAğrıyan kemiklerimde elektrik şokları.\r\n\r\n\r\nNur içinde yat baba"
        ;

    public static string Script5TravisNoEmilyInfo =

        "ben küçük bir çocukken,\r\nbabam beni şehre götürdü\r\nyürüyüş yapan bir grubu izlemeye.\r\n\r\n\r\nBunu artık yapamam,\r\nuzaklaşmam gerek.\r\n\r\nRIP Dad"
        ;

    //Mike Script 5

    public static string Script5MikeInfo =

        "Yenilikçi ve Girişimci\r\n\r\n\r\nSinerji Uygulamaları Başkanı\r\nİşinizin sizin için çalışmasını sağlayın.\r\n\r\n\r\nBu fikirlerle ilgili değil.\r\nFikirleri gerçekleştirmekle ilgili."
        ;


    //Emma Script 5

    public static string Script5EmmaInfo =

        "bu gemi beni çok uzaklara götürüyor,\r\nanılardan uzaklara,\r\ninsanların benim ölümü ya da dirimi umursamadığı yerlere.\r\n- muse\r\n\r\nhayat beklemek için çok kısa.\r\nBu hayatının en güzel zamanları,\r\nama anlayamıyorsun.";


    //Julie Script5
    public static string Script5JulieInfo =

        "bir komadayım,\r\nbitmeyecek bir uykuda sıkıştım,\r\nve bir gün uyanacağım,\r\nher şeyin farkında olarak.\r\n- Senses Fail\r\n\r\nbuna gerçekten ihtiyacım var,\r\nbiraz zaman alacak,\r\nve kendimi bulacağım."
        ;
    
    public static string Script5JulieAway = "ben hatalarımdan ibaret değilim.";
    public static string Script5EmmaAway = "dans pistinde iyi görünüyorsun.";
    public static string Script5MikeAway = "mülakat uygulaması";
    public static string Script5TravisAway = "Kaliforniya huzur içinde yat.";
    public static string Script5BradAway = "rosetta stoned";


    #endregion




    /// <summary>
    /// Falls back to "Dave" when no name was ever saved. An empty string that was explicitly stored
    /// is still returned as empty.
    /// </summary>
    public static string GetPlayerName() {
        return PlayerPrefs.GetString(PlayerNameKey, "Dave");
    }

    /// <summary>
    /// Same pattern as GetPlayerName: a player with nothing saved gets a fixed default screen name.
    /// </summary>
    public static string GetPlayerUsername() {
        return PlayerPrefs.GetString(PlayerScreennameKey, "undecided1492");
    }

    /// <summary>
    /// The icon is saved as its int value. If the key is missing, the result is Nerdy. A stored int
    /// that matches no BuddyIconType member still casts without error and comes back as an unnamed
    /// enum value.
    /// </summary>
    public static BuddyIconType GetPlayerBuddyIcon() {
        return (BuddyIconType)PlayerPrefs.GetInt(PlayerIconKey, (int)BuddyIconType.Nerdy);
    }

    /// <summary>
    /// Neither this setter nor the others call PlayerPrefs.Save. Unity writes pending prefs on a
    /// normal application quit, so an abnormal exit can lose recent changes.
    /// </summary>
    public static void SetPlayerBuddyIcon (BuddyIconType icon) {
        PlayerPrefs.SetInt(PlayerIconKey, (int)icon);
    }

    /// <summary>
    /// Stored as six hex digits without '#'; the default is white. Convert with ColorFromHex before
    /// use and with HexFromColor before assigning.
    /// </summary>
    public static string PlayerBackgroundColor {
        get {return PlayerPrefs.GetString(BackgroundColorKey, "FFFFFF"); }
        set{ PlayerPrefs.SetString(BackgroundColorKey, value); }
    }

    public static string PlayerTextColor {
        get { return PlayerPrefs.GetString(TextColorKey, "000000"); }
        set { PlayerPrefs.SetString(TextColorKey, value); }
    }

    /// <summary>
    /// Returns 0 for a new player. SetCurrentLevel stores any int with no range check.
    /// </summary>
    public static int GetCurrentLevel() {
        return PlayerPrefs.GetInt (CurrentLevelKey, 0);
    }

    public static void SetCurrentLevel (int level) {
        PlayerPrefs.SetInt (CurrentLevelKey, level);
    }

    /// <summary>
    /// Saved as 1 or 0. The getter compares against 1, so a missing key reads false, and so does
    /// any other stored int.
    /// </summary>
    public static bool Chapter1DislikesColdplay {
        get { return PlayerPrefs.GetInt(Chapter1DislikesColdplayKey, 0) == 1; }
        set { PlayerPrefs.SetInt(Chapter1DislikesColdplayKey, value ? 1 : 0); }
    }

    /// <summary>
    /// The int choices all default to 0 when never set. A stored 0 therefore can't be told apart
    /// from a choice that was never made. What each number means is decided by the callers.
    /// </summary>
    public static int Chapter1TypeOfSchool {
        get { return PlayerPrefs.GetInt (Chapter1TypeOfSchoolKey, 0); }
        set { PlayerPrefs.SetInt (Chapter1TypeOfSchoolKey, value); }
    }

    public static bool Chapter1DidPromise {
        get { return PlayerPrefs.GetInt (Chapter1DidPromiseKey, 0) == 1; }
        set { PlayerPrefs.SetInt (Chapter1DidPromiseKey, value ? 1 : 0);}
    }

    public static bool Chapter1WentToParty {
        get { return PlayerPrefs.GetInt (Chapter1WentToPartyKey, 0) == 1;}
        set{ PlayerPrefs.SetInt (Chapter1WentToPartyKey, value ? 1 : 0); }
    }

    public static int Chapter2TypeOfActivity {
        get { return PlayerPrefs.GetInt (Chapter2ActivityKey, 0); }
        set { PlayerPrefs.SetInt(Chapter2ActivityKey, value); }
    }

    public static int Chapter2TypeOfQuestion {
        get { return PlayerPrefs.GetInt (Chapter2QuestionKey, 0); }
        set { PlayerPrefs.SetInt(Chapter2QuestionKey, value); }
    }

    public static bool Chapter3EmilyVisited {
        get { return PlayerPrefs.GetInt(Chapter3EmilyVisitKey, 0) == 1; }
        set { PlayerPrefs.SetInt(Chapter3EmilyVisitKey, (value ? 1 : 0)); }
    }

    public static int Chapter3EmmaDecision {
        get { return PlayerPrefs.GetInt (Chapter3EmmaDecisionsKey, 0); }
        set { PlayerPrefs.SetInt (Chapter3EmmaDecisionsKey, value); }
    }

    public static bool Chapter3EstablishedBoundaries {
        get { return PlayerPrefs.GetInt(Chapter3BoundariesKey, 0) == 1; }
        set { PlayerPrefs.SetInt(Chapter3BoundariesKey, value ? 1 : 0); }
    }

    public static int Chapter3TypeOfWeekend {
        get { return PlayerPrefs.GetInt (Chapter3WeekendKey, 0); }
        set { PlayerPrefs.SetInt (Chapter3WeekendKey, value); }
    }

    public static bool Chapter3WillDrinkTogether {
        get { return PlayerPrefs.GetInt (Chapter3WillDrinkKey, 0) == 1; }
        set { PlayerPrefs.SetInt(Chapter3WillDrinkKey, value ? 1 : 0); }
    }

    public static int Chapter3TypeRejectReasoning {
        get { return PlayerPrefs.GetInt (Chapter3RejectReasonKey, 0); }
        set { PlayerPrefs.SetInt(Chapter3RejectReasonKey, value); }
    }


    public static bool Chapter4PlayerTalkedToEmily {
        get { return PlayerPrefs.GetInt (Chapter4PlayerTalkEmilyKey, 0) == 1; }
        set { PlayerPrefs.SetInt(Chapter4PlayerTalkEmilyKey, (value ? 1 : 0)); }
    }

    public static int Chapter4TypeOfExcuse {
        get { return PlayerPrefs.GetInt(Chapter4TypeOfExcuseKey, 0); }
        set {PlayerPrefs.SetInt (Chapter4TypeOfExcuseKey, value); }
    }

    public static bool Chapter4PlayerLikesEmma {
        get { return PlayerPrefs.GetInt (Chapter4PlayerLikesEmmaKey, 0) == 1;}
        set { PlayerPrefs.SetInt (Chapter4PlayerLikesEmmaKey, (value ? 1 : 0)); }
    }

    #region Helper Methods

    



    /// <summary>
    /// Maps chapter index 0..4 to a year string; for example, 2 returns "2004". Any other index,
    /// including negatives, returns "HATA" instead of throwing.
    /// </summary>
    public static string GetYearForChapterIndex(int index) {

        switch (index)
        {
            case 0: {
                return "2002";
            }
            case 1: {
                return "2003";
            }
            case 2: {
                return "2004";
            }
            case 3: {
                return "2005";
            }
            case 4: {
                return "2006";
            }
            
        }

        return "HATA";
    }

    /// <summary>
    /// Same 0..4 range as GetYearForChapterIndex, returning two lines split by \r\n. An
    /// out-of-range index returns "Oops", a different fallback from the year method, so callers
    /// must check each method's own value.
    /// </summary>
    public static string GetInfoForChapterIndex(int index) {
        switch (index) {
            case 0: {
                return "Son Sınıf\r\nLise";
            }
            case 1: {
                return "Birinci Sınıf\r\nÜniversite";
            }
            case 2: {
                return "İkinci Sınıf\r\nÜniversite";
            }
            case 3: {
                return "Üçüncü Sınıf\r\nÜniversite";
            }
            case 4: {
                return "Son Sınıf\r\nÜniversite";
            }
        }

        return "Oops";
    }

    /// <summary>
    /// Gives a symmetric S-curve: it rises slowly from 0, passes 0.5 at the midpoint and flattens
    /// toward 1. Input is not clamped. For example, 0.25 gives 0.125, 0.5 gives 0.5 and 0.75 gives
    /// 0.875, but 1.5 falls back to 0.5.
    /// </summary>
    public static float QuadEaseOut (float factor) {
        // Doubling splits the range at 0.5. The first half uses a rising parabola, and the second
        // half subtracts 1 and uses the mirrored one.
        factor *= 2;
        if (factor < 1) { return 0.5f * factor * factor; }
        factor--;
        // For an input of 1, factor becomes 2 and then 1, so -0.5 * (1 * -1 - 1) = 1, which ends
        // the curve exactly at 1.
        return -0.5f * (factor * (factor - 2) - 1);
    }

    /// <summary>
    /// Each channel is scaled by 255 and truncated, not rounded, then written as two upper-case hex
    /// digits; alpha is dropped. For example, Color(1, 0.5, 0) becomes 255, 127, 0, giving
    /// "FF7F00". Channels must be in 0..1, since a value above 1 produces three digits and breaks
    /// the six-character form.
    /// </summary>
    public static string HexFromColor (Color color) {
        return ((int)(color.r*255)).ToString("X2") + ((int)(color.g*255)).ToString("X2") + ((int)(color.b*255)).ToString("X2");
    }

    /// <summary>
    /// Reads the first six characters as RR, GG and BB, with no '#' allowed. Anything after them,
    /// such as an alpha pair, is ignored, and alpha is always 1. A string shorter than six
    /// characters makes Substring throw, and non-hex digits make int.Parse throw.
    /// </summary>
    public static Color ColorFromHex (string hex) {
        return new Color { r = int.Parse (hex.Substring (0,2), System.Globalization.NumberStyles.HexNumber) / 255.0f,
            g = int.Parse (hex.Substring (2,2), System.Globalization.NumberStyles.HexNumber) / 255.0f,
            b = int.Parse (hex.Substring (4,2), System.Globalization.NumberStyles.HexNumber) / 255.0f,
            a = 1.0f
        };
    }

    /// <summary>
    /// Expects each channel in 0..255; values outside that range are passed through unclamped.
    /// Alpha is always 1.
    /// </summary>
    public static Color ColorFromRGB (int r, int g, int b) {
        return  new Color { r = r / 255.0f,
            g = g / 255.0f,
            b = b / 255.0f,
            a = 1.0f
        };
    }

    /// <summary>
    /// Returns a random int from low up to but not including high, skipping the value excluding.
    /// The default of -1 means -1 itself can never be returned. If the range holds no value other
    /// than excluding, for example RandomInt(3, 4, 3), the loop never ends.
    /// </summary>
    public static int RandomInt (int low, int high, int excluding = -1) {
        int val = excluding;
        // val starts equal to excluding, so the loop always draws at least once.
        while (val == excluding) {
            // This is UnityEngine.Random, and its int overload excludes high. For example,
            // RandomInt(0, 5, 2) yields one of 0, 1, 3 or 4.
            val = Random.Range (low, high);
        }
        return val;
    }


    #endregion
}
