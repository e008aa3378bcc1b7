/*
 * The sign-in popup has two input fields, a name and a screen name, each with a randomize button.
 * The sign-in button is enabled only while both fields are non-empty. Signing in saves both
 * trimmed values to PlayerPrefs and checks whether the resulting username unlocks a secret icon.
 * It then opens the settings window on the secret pages or with the unlock hint.
 */
using UnityEngine;

public class SignInBehavior : MonoBehaviour
{
	public static SignInBehavior Instance
	{
		get
		{
			return GameObject.FindObjectOfType(typeof(SignInBehavior)) as SignInBehavior;
		}
	}
	
	public UIPanel signInPanel;
	public UIInput nameLabel;
	public UIInput screennameLabel;
	public UIButton sendButton;
	/// <summary>
	/// Set just before a field is changed in code, so the next value-change event skips the
	/// keystroke sound; that event clears it again.
	/// </summary>
	private bool ignoreValueChange = false;
	/// <summary>
	/// The last random indexes, passed back to RandomInt as its third argument; -1 means no pick
	/// has been made yet.
	/// </summary>
	private int lastUsernameInt = -1;
	private int lastNameInt = -1;
	
	#region MISC
	
	public void Start()
	{
		sendButton.isEnabled = false;
	}
	
	#endregion
	
	#region POPUP STUFF
	
	public void Show()
	{
		signInPanel.alpha = 1f;
	}
	
	public void Hide()
	{
		signInPanel.alpha = 0f;
	}
	
	private void ValidateInputValues()
	{
		if (!string.IsNullOrEmpty(nameLabel.value) && !string.IsNullOrEmpty(screennameLabel.value))
			sendButton.isEnabled = true;
		else
			sendButton.isEnabled = false;
	}
	
	#endregion
	
	#region INTERACTION
	
	public void OnInputValueChanged()
	{
		// Events while the panel is hidden are ignored entirely, including validation.
		if (signInPanel.alpha == 0f)
			return;
		
		if (!ignoreValueChange)
			SoundManagerBehavior.Instance.PlayKeystroke();
		else
			ignoreValueChange = false;
		
		ValidateInputValues();
	}
	
	public void DidPressMinimize()
	{
		if (signInPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		Hide();
		TaskBarBehavior.Instance.SetTabEnabled(0, true);
	}
	
	public void DidPressRandomizeName()
	{
		SoundManagerBehavior.Instance.PlayMouseClick();
		ignoreValueChange = true;
		lastNameInt = ChatValues.RandomInt(0, ChatValues.PlayerNames.Length, lastNameInt);
		nameLabel.value = ChatValues.PlayerNames[lastNameInt];
		// Called directly so the button state follows the new value even when the change event
		// returns early.
		ValidateInputValues();
	}
	
	public void DidPressRandomizeScreenname()
	{
		SoundManagerBehavior.Instance.PlayMouseClick();
		ignoreValueChange = true;
		lastUsernameInt = ChatValues.RandomInt(0, ChatValues.ScreenNames.Length, lastUsernameInt);
		screennameLabel.value = ChatValues.ScreenNames[lastUsernameInt];
		ValidateInputValues();
	}
	
	public void DidSubmitWithEnter()
	{
		if (signInPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayBackspaceKeystroke();
		SignIn();
	}
	
	public void DidPressSignIn()
	{
		if (signInPanel.alpha == 0f)
			return;
		
		SoundManagerBehavior.Instance.PlayMouseClick();
		SignIn();
	}
	
	private void SignIn()
	{
		// Checked again here because Enter can submit while the sign-in button is disabled.
		if (!string.IsNullOrEmpty(nameLabel.value) && !string.IsNullOrEmpty(screennameLabel.value))
		{
			// Values are trimmed only when saved; the emptiness check above looks at the untrimmed
			// text.
			PlayerPrefs.SetString(ChatValues.PlayerNameKey, nameLabel.value.Trim());
			PlayerPrefs.SetString(ChatValues.PlayerScreennameKey, screennameLabel.value.Trim());
			// Takes input focus off both fields before the panel is hidden.
			nameLabel.isSelected = false;
			screennameLabel.isSelected = false;
			Hide();
			// Runs after the save and uses the username as read back through
			// ChatValues.GetPlayerUsername.
			SecretIconInfo secretInfo = ChatSecrets.DoesSignInUnlockSecret(ChatValues.GetPlayerUsername());
			if (secretInfo.SecretIcon != BuddyIconType.None)
			{
				SettingsBehavior.Instance.SetUpSecretIcons(secretInfo);
			}
			else
			{
				SettingsBehavior.Instance.SetUpSecretLabel();
			}
			
			SettingsBehavior.Instance.Show();
			TaskBarBehavior.Instance.SetState(TaskBarState.Settings);
		}
	}
	
	#endregion
}
