/// <summary>
/// Declares three enums naming color-picker targets, task bar screens, and chat message kinds, each
/// kind with player and other variants.
/// </summary>
public enum ColorPickerType
{
    TextColor,
    BackColor,
}

public enum TaskBarState
{
    SignIn,
    Settings,
    BuddyList,
    BuddyListChat,
}

public enum ChatMessageType
{
    PlayerMessage,
    OtherMessage,
    PlayerSignOut,
    OtherSignOut,
    PlayerSignIn,
    OtherSignIn,
    PlayerAway,
    OtherAway
}
