/*
 * Drives the chapter menu. Start hides level buttons beyond the saved current level and re-lays
 * out the grid, and a level button either loads its chapter or asks AlertReplayChapterBehavior to
 * confirm replaying another one. The remaining handlers open a store page and quit.
 */
using UnityEngine;
using System.Collections.Generic;

using Steamworks;

public class MenuPanelBehavior : MonoBehaviour {
    public List<GameObject> levelWidgets;
    public UIGrid levelGrid;

	public void Start() {
        int currentLevel = ChatValues.GetCurrentLevel();
        // Only the first five widgets are checked; with current level 2, indices 3 and 4 are
        // hidden and 0 to 2 stay shown.
        for(int i=0; i<5; i++) {
            if(i > currentLevel) {
                levelWidgets[i].SetActive(false);
            }
        }
        levelGrid.Reposition();
    }

    public void DidPressLevelButton(GameObject levelWidget) {
        // The widget's position in levelWidgets is used as the level number; a widget not in the
        // list yields -1.
        int index = levelWidgets.IndexOf(levelWidget);
        if (ChatValues.GetCurrentLevel() == index)
        {
            LoadingScreenBehavior.Instance.LoadGameScene(index);
        }
        else
        {
            AlertReplayChapterBehavior.Instance.DidPressOldLevel(index);
        }
    }

    public void DidPressDonate() {
        try {
            if(SteamManager.Initialized && SteamUtils.IsOverlayEnabled()) {
                SteamFriends.ActivateGameOverlayToWebPage("http://store.steampowered.com/itemstore/417860");
            }
            else {
                Application.OpenURL("http://store.steampowered.com/itemstore/417860");
            }
        }
        catch(System.Exception) {
            Application.OpenURL("http://store.steampowered.com/itemstore/417860");
        }
    }

    public void DidPressShutDown() {
        LoadingScreenBehavior.Instance.QuitGame();
    }
}
