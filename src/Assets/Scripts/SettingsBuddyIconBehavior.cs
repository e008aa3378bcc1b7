/*
 * One icon cell of the settings icon picker. SetUp fills it from a BuddyIconType, showing a tinted
 * blank box with its collider disabled for NoneSelected. A click passes the cell to
 * SettingsBehavior, which can then mark it through SetSelected.
 */
using UnityEngine;

public class SettingsBuddyIconBehavior : MonoBehaviour {
    public UISprite selectedSprite;
    public UISprite iconSprite;

    private BuddyIconType type;
    public BuddyIconType IconType {
        get { return type; }
    }

    public void SetUp(BuddyIconType setType) {
        // Forces the button back to its normal look immediately, so a reused cell keeps no pressed
        // or hover tint.
        GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
        type = setType;
        if(setType == BuddyIconType.NoneSelected) {
            iconSprite.spriteName = "whitebox";
            iconSprite.color = new Color(220f/255f, 218f/255f, 199f/255f, 1.0f);
            collider.enabled = false;
        }
        else {
            iconSprite.spriteName = ChatIcons.GetSpriteNameForBuddyIcon(type);
            iconSprite.color = Color.white;
            collider.enabled = true;
        }
        // Every SetUp leaves the cell unselected; the highlight must be turned on afterwards.
        SetSelected(false);
    }

    public void SetSelected(bool isSelected) {
        if(isSelected) {
            selectedSprite.alpha = 1.0f;
        }
        else {
            selectedSprite.alpha = 0.0f;
        }
    }

    public void DidPressIcon() {
        SoundManagerBehavior.Instance.PlayMouseClick();
        SettingsBehavior.Instance.SetSelectedIcon(this);
    }
}
