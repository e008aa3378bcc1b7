/// <summary>
/// Holds three parallel lookup tables of hex colour strings, display texts and away messages, and
/// packs the entries at one shared position into a BuddyInfoData. The three arrays must stay the
/// same length, because GetBuddyInfo reads all of them with the same index.
/// </summary>
public static class ChatBuddyInfos
{
    /// <summary>
    /// Each entry is a six-digit hex colour string, which ChatValues.ColorFromHex turns into a
    /// colour when an entry is read.
    /// </summary>
    public static string[] BuddyInfoColors = new string[] { "000000", "FF8AFF", "ACDCFF" };
    public static string[] BuddyInfoTexts = new string[] { "", "[7300D1]Bakıp gülümsediği\r\nve arkadaşlarına dönüp söylediği\r\nilk kişi ben olmak istiyorum.\r\n\r\n[6B0090]__[FF8AFF]...[-]__||[FF8AFF].......................[-]|[FF8AFF]......................[-]|\r\n[FF8AFF].........[-]|[FF8AFF].........[-]\\[FF8AFF].....[-] _`[FF8AFF]..[-]|[FF8AFF]....[-]_|[FF8AFF].[-]([FF8AFF].[-]_[FF8AFF].[-]-[FF8AFF].[-]<[FF8AFF]..........[-]\\[FF8AFF].....[-]-_)[FF8AFF]....[-]_|\r\n[FF8AFF]......[-]_|[FF8AFF]..[-]_|[FF8AFF]..[-]_|\\__,_|\\__|___/ [FF8AFF]..[-]_| _|\\___|_|[-]\r\n\r\n[FFFF00]XOXOXOXOXOXOXOXOXOXOXOXOXOX[-]", "TravisDaMan'in kardeşleri\r\n\r\nbomba parti bu hafta sonu\r\ntravis'in evinde - içkinizi getirin\r\n\r\n[FF352B]merhaba bayanlar\r\nbrotimus prime ile tanıştınız mı?\r\n\r\n" };
    public static string[] BuddyInfoAways = new string[] { "gr8ding sum paperz", "<333", "str8 chillin" };

    /// <summary>
    /// Valid indexes are 0 to 2. Any other value throws IndexOutOfRangeException on the first array
    /// read. For example, index 1 takes the second colour, text and away message, and stores 1 as
    /// the index.
    /// </summary>
    public static BuddyInfoData GetBuddyInfo(int infoIndex)
    {
        int index = infoIndex;
        BuddyInfoData buddyInfoData = new BuddyInfoData();
        buddyInfoData.color = ChatValues.ColorFromHex(BuddyInfoColors[index]);
        buddyInfoData.text = BuddyInfoTexts[index];
        buddyInfoData.awayText = BuddyInfoAways[index];
        buddyInfoData.index = index;
        return buddyInfoData;
    }
}
