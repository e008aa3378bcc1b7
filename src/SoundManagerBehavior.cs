/*
 * Plays the game's sounds. One-shot clips go to effectsSource, so they can overlap, and the
 * ambient loop has its own ambientSource, so effects never replace it. The sources and clips are
 * public fields that this code does not set. The object survives scene loads, and Instance finds
 * it by searching the scene each time it is read.
 */
using UnityEngine;

public class SoundManagerBehavior : MonoBehaviour
{
    public AudioSource effectsSource;
    public AudioSource ambientSource;
    public AudioClip mouseClickClip;
    public AudioClip xpAlertClip;
    public AudioClip computerStartClip;
    public AudioClip xpTurnOnClip;
    public AudioClip xpTurnOffClip;
    public AudioClip xpLogInClip;
    public AudioClip xpLogOutClip;
    public AudioClip ambientLoopClip;
    public AudioClip hardriveClip;
    public AudioClip chatSendClip;
    public AudioClip chatReceivedClip;
    public AudioClip signInClip;
    public AudioClip signOutClip;
    public AudioClip keystrokeClip;
    public AudioClip backspaceKeystrokeClip;
    public AudioClip johnCenaClip;

    /// <summary>
    /// Volume scale for sign-in and sign-out sounds raised by the buddy list, against 1f for all
    /// others.
    /// </summary>
    private float buddyListVolume = 0.5f;

    public void Awake()
    {
        // Keeps this object, and so any sound playing on it, alive when a new scene loads.
        DontDestroyOnLoad(gameObject);
    }

    public void PlayMouseClick()
    {
        effectsSource.PlayOneShot(mouseClickClip);
    }

    public void PlayXPAlert()
    {
        effectsSource.PlayOneShot(xpAlertClip);
    }

    public void PlayComputerStart()
    {
        effectsSource.PlayOneShot(computerStartClip);
    }

    public void PlayXPTurnOn()
    {
        effectsSource.PlayOneShot(xpTurnOnClip);
    }

    public void PlayXPTurnOff()
    {
        effectsSource.PlayOneShot(xpTurnOffClip);
    }

    public void PlayXPLogIn()
    {
        effectsSource.PlayOneShot(xpLogInClip);
    }

    public void PlayXPLogOut()
    {
        effectsSource.PlayOneShot(xpLogOutClip);
    }

    public void PlayAmbientLoop()
    {
        // Setting the clip and calling Play restarts the loop from the beginning; loop keeps it
        // repeating until it is stopped.
        ambientSource.clip = ambientLoopClip;
        ambientSource.loop = true;
        ambientSource.Play();
    }

    public void PlayHardrive()
    {
        effectsSource.PlayOneShot(hardriveClip);
    }

    public void PlayChatSend()
    {
        effectsSource.PlayOneShot(chatSendClip);
    }

    public void PlayChatReceived()
    {
        effectsSource.PlayOneShot(chatReceivedClip);
    }

    public void PlaySignIn(bool fromBuddyList)
    {
        // Buddy-list sign-ins play at half volume (0.5), the player's own at full.
        effectsSource.PlayOneShot(signInClip, fromBuddyList ? buddyListVolume : 1f);
    }

    public void PlaySignOut(bool fromBuddyList)
    {
        effectsSource.PlayOneShot(signOutClip, fromBuddyList ? buddyListVolume : 1f);
    }

    public void PlayKeystroke()
    {
        effectsSource.PlayOneShot(keystrokeClip);
    }

    public void PlayBackspaceKeystroke()
    {
        effectsSource.PlayOneShot(backspaceKeystrokeClip);
    }

    public void PlayJohnCena()
    {
        effectsSource.PlayOneShot(johnCenaClip);
    }

    public static SoundManagerBehavior Instance
    {
        get
        {
            // FindObjectOfType searches the loaded objects on every read and gives null when none
            // exists.
            return FindObjectOfType<SoundManagerBehavior>();
        }
    }
}
