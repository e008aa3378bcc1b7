// Does Unity's part for the game's scripts: starts the first scene, runs frames at a fixed game-time step,
// turns typed commands into keys and clicks, and prints what changed on screen after each command.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Game is one player session over the static Host. Host is reset in Start, so a second Game in the
/// same process starts Host over. Run reads one command per call, sends it to Host as key presses
/// and frames, and prints what changed on screen against the last snapshot.
/// </summary>
public class Game
{
    /// <summary>
    /// Item holds what one UI component showed in a snapshot: the DisplayName of its object and the
    /// text that Shows gave for it.
    /// </summary>
    class Item
    {
        public string Name;
        public string Text;
    }

    readonly Action<string> output;
    readonly Scenes scenes = new Scenes();
    readonly string prefsPath;
    readonly string steamFriends;
    /// <summary>
    /// shown is the last snapshot, keyed by component, so two components under one display name
    /// stay apart. It starts empty, so the first PrintChanges after Start reports every visible
    /// item as new.
    /// </summary>
    Dictionary<Component, Item> shown = new Dictionary<Component, Item>();

    /// <summary>
    /// The constructor only stores settings. Host is touched only in Start, after Host.Reset, so
    /// nothing set here is lost to that reset.
    /// </summary>
    public Game(Action<string> output, string prefsPath, bool isBetaBuild = false, string steamFriends = null, string attachedScript = null)
    {
        this.output = output;
        this.prefsPath = prefsPath;
        this.steamFriends = steamFriends;
        scenes.IsBetaBuild = isBetaBuild;
        scenes.AttachedScript = attachedScript;
    }

    public bool HasQuit
    {
        get { return Host.QuitRequested; }
    }

    public void Start()
    {
        // Host.Reset runs before the report hook, the prefs path and the friends file are set. The
        // first scene is Splash, or Game when a script is attached, because only BuildGame adds
        // the attached script.
        Host.Reset();
        Host.Report = output;
        PlayerPrefs.Path = prefsPath;
        SteamManager.FriendsFile = steamFriends;
        scenes.Register();
        Application.LoadLevel(scenes.AttachedScript == null ? "Splash" : "Game");
        // Two frames run before the first snapshot, so the first listing shows the scene after its
        // scripts have had those frames.
        Host.Frame();
        Host.Frame();
        PrintChanges();
    }

    public void Run(string line)
    {
        // Split with a count of 3 keeps everything after the second word as one piece. "write
        // NameField Ada Lovelace" gives the text "Ada Lovelace" with its space.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "wait":
                // The invariant culture makes "5.5" mean five and a half seconds, whatever the
                // machine's locale.
                Frames(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "key":
                // The key is down for one frame and up on the next, so the game sees a press and a
                // release on separate frames.
                Host.KeyDown(Key(words[1]));
                Host.Frame();
                Host.KeyUp(Key(words[1]));
                Host.Frame();
                break;
            case "hold":
                Host.KeyDown(Key(words[1]));
                // Frames may stop early if the game quits. The key is still released, and one more
                // frame runs.
                Frames(float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture));
                Host.KeyUp(Key(words[1]));
                Host.Frame();
                break;
            case "click":
                // Substring(6) drops "click ", so a name with spaces survives. The extra Trim
                // removes any further spaces before the name.
                Click(line.Trim().Substring(6).Trim());
                break;
            case "write":
                Write(words[1], words.Length > 2 ? words[2] : string.Empty);
                break;
            case "screen":
                PrintScreen();
                // screen returns before PrintChanges. PrintScreen replaces shown itself, so the
                // next diff starts from the full listing.
                return;
            default:
                output("? " + line);
                return;
        }
        PrintChanges();
        if (HasQuit)
            output("quit");
    }

    static KeyCode Key(string name)
    {
        // The parse ignores case, so "return" and "Return" both work. An unknown name makes
        // Enum.Parse throw an ArgumentException.
        return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
    }

    void Frames(float seconds)
    {
        // count is seconds divided by the frame step, rounded. With a step of 0.02, "wait 3" gives
        // 150 frames. Math.Round rounds exact halves to the even number.
        int count = (int)Math.Round(seconds / Host.deltaTime);
        for (int i = 0; i < count && !HasQuit; i++)
            Host.Frame();
    }

    #region Clicks and fields
    /// <summary>
    /// The mouse goes down and up on two frames even when no clickable button is found, so the game
    /// always sees a click. The button's OnClick is handed to the release frame only when it can be
    /// clicked.
    /// </summary>
    void Click(string name)
    {
        GameObject go = Find(name);
        bool canClick = go != null && IsClickable(go);
        Host.KeyDown(KeyCode.Mouse0);
        Host.Frame();
        Host.KeyUp(KeyCode.Mouse0);
        // The cast to Action gives the conditional one type, because a lambda and a bare null have
        // no common type.
        Host.Frame(canClick ? () => go.GetComponent<UIButton>().OnClick() : (Action)null);
        if (!canClick)
            output(go == null ? "no button: " + name : "not clickable: " + name);
    }

    /// <summary>
    /// The field must carry a UIInput and be shown. Every live UIInput is deselected first, so only
    /// this field is selected when its value is set and the frame runs.
    /// </summary>
    void Write(string name, string text)
    {
        GameObject go = Find(name);
        UIInput input = go == null ? null : go.GetComponent<UIInput>();
        if (input == null || !Shown(go))
        {
            output("no field: " + name);
            return;
        }
        foreach (UIInput other in Host.LiveObjects().SelectMany(o => o.GetComponents<UIInput>()))
            other.isSelected = false;
        input.isSelected = true;
        input.value = text;
        Host.Frame();
    }

    bool IsClickable(GameObject go)
    {
        UIButton button = go.GetComponent<UIButton>();
        EffectsBehavior effects = EffectsBehavior.Instance;
        // With no EffectsBehavior instance, as in the Menu scene, nothing blocks. In the Game
        // scene the blocker's collider starts disabled, so clicks pass until a script enables it.
        bool blocked = effects != null && effects.blockingWidget.collider.enabled;
        return button != null && button.isEnabled && Shown(go) && !blocked;
    }

    GameObject Find(string name)
    {
        List<GameObject> live = Host.LiveObjects().Where(go => go.activeInHierarchy).ToList();
        // The display name is matched first, then the name without "(Clone)". So "Icon#9" finds
        // one row, while "Icon" finds the first such row in LiveObjects order.
        return live.FirstOrDefault(go => DisplayName(go) == name) ?? live.FirstOrDefault(go => BaseName(go) == name);
    }
    #endregion

    #region Screen
    static bool Shown(GameObject go)
    {
        // The walk goes from the object up to its root. One inactive object, or one UIRect with
        // alpha 0 or below, on that path hides the object and everything under it.
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            if (!t.gameObject.activeSelf || t.gameObject.GetComponents<UIRect>().Any(r => r.alpha <= 0f))
                return false;
        }
        return true;
    }

    static string BaseName(GameObject go)
    {
        return go.name.Replace("(Clone)", string.Empty);
    }

    static bool IsRow(Transform t)
    {
        // A row is a direct child of an object that carries a UIGrid.
        return t.parent != null && t.parent.GetComponent<UIGrid>() != null;
    }

    // Rows of a grid or table that share a name are told apart by their place: Icon#3, chat#12.
    static string DisplayName(GameObject go)
    {
        Transform t = go.transform;
        // A child of a row is named after its row, as in "Icon#9/Selected".
        if (t.parent != null && !IsRow(t) && IsRow(t.parent))
            return DisplayName(t.parent.gameObject) + "/" + go.name;
        if (!IsRow(t))
            return go.name;
        // Rows are told apart only when siblings share a base name. With three "Icon(Clone)" rows,
        // the second is "Icon#2"; a lone row keeps its base name.
        List<Transform> same = new List<Transform>();
        for (int i = 0; i < t.parent.childCount; i++)
            if (BaseName(t.parent.GetChild(i).gameObject) == BaseName(go))
                same.Add(t.parent.GetChild(i));
        return same.Count > 1 ? BaseName(go) + "#" + (same.IndexOf(t) + 1) : BaseName(go);
    }

    static string Shows(Component c)
    {
        UILabel label = c as UILabel;
        if (label != null)
        {
            // Color tags such as "[FF0000]" and "[-]" are removed, one trailing "|" is dropped, CR
            // is removed and LF becomes " / ". So "[FF0000]hi[-]\nyou|" becomes "hi / you".
            string text = Regex.Replace(label.text, @"\[([0-9A-Fa-f]{6}|-)\]", string.Empty);
            return (text.EndsWith("|") ? text.Substring(0, text.Length - 1) : text).Replace("\r", string.Empty).Replace("\n", " / ");
        }
        UISprite sprite = c as UISprite;
        if (sprite != null)
            return sprite.spriteName == null ? null : "[" + sprite.spriteName + "]";
        // A panel or a plain UIWidget gives an empty string, so it enters snapshots as a
        // container. The type must match exactly, so a type derived from UIWidget does not count.
        // Other kinds give null and are left out.
        return c is UIPanel || c.GetType() == typeof(UIWidget) ? string.Empty : null;
    }

    Dictionary<Component, Item> Snapshot()
    {
        Dictionary<Component, Item> items = new Dictionary<Component, Item>();
        // Only objects that are active and pass Shown are read. Each of their UIRects whose Shows
        // result is not null becomes one entry.
        foreach (GameObject go in Host.LiveObjects())
        {
            if (!go.activeInHierarchy || !Shown(go))
                continue;
            foreach (UIRect rect in go.GetComponents<UIRect>())
            {
                string text = Shows(rect);
                if (text != null)
                    items[rect] = new Item { Name = DisplayName(go), Text = text };
            }
        }
        return items;
    }

    static string Line(Component c, Item item)
    {
        // Labels and sprites print as "name: text". Containers print "+ name" to show they
        // appeared.
        return c is UILabel || c is UISprite ? item.Name + ": " + item.Text : "+ " + item.Name;
    }

    void PrintChanges()
    {
        Dictionary<Component, Item> now = Snapshot();
        // Only containers are reported as gone ("- name"). A label or sprite that disappears
        // prints nothing.
        foreach (KeyValuePair<Component, Item> pair in shown)
            if (!now.ContainsKey(pair.Key) && !(pair.Key is UILabel || pair.Key is UISprite))
                output("- " + pair.Value.Name);
        foreach (KeyValuePair<Component, Item> pair in now)
        {
            Item before;
            bool isNew = !shown.TryGetValue(pair.Key, out before);
            // A new label with empty text is not printed, but a new container is. A known item
            // prints only when its text changed, so a label that is cleared prints "name: " with
            // nothing after it.
            if (isNew ? pair.Value.Text.Length > 0 || !(pair.Key is UILabel) : before.Text != pair.Value.Text)
                output(Line(pair.Key, pair.Value));
        }
        shown = now;
    }

    void PrintScreen()
    {
        shown = Snapshot();
        // The listing uses the same rule as new items in PrintChanges, then lists the display
        // names of every clickable object, separated by spaces.
        foreach (KeyValuePair<Component, Item> pair in shown)
            if (pair.Value.Text.Length > 0 || !(pair.Key is UILabel))
                output(Line(pair.Key, pair.Value));
        IEnumerable<GameObject> buttons = Host.LiveObjects().Where(go => go.activeInHierarchy && IsClickable(go));
        output("buttons: " + string.Join(" ", buttons.Select(DisplayName)));
    }
    #endregion
}
