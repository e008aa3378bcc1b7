/// <summary>
/// Pairs a secret buddy icon with the kind of unlock tied to it.
/// </summary>
public struct SecretIconInfo
{
    public BuddyIconType SecretIcon { get; set; }
    public SecretUnlockType UnlockType { get; set; }
}
