// Stand-in for the NGUI widget kit: only the members the game's scripts call, plus the click and change
// delegates that the editor wires. Nothing is drawn: a widget is its alpha, colour, text or sprite name.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UI2DSprite : UIWidget
{
}

/// <summary>
/// The alpha is only stored here; in NGUI, a panel's alpha also fades its widgets.
/// </summary>
public class UIPanel : UIRect
{
    float panelAlpha = 1f;

    public override float alpha
    {
        get { return panelAlpha; }
        set { panelAlpha = value; }
    }
}

[Serializable]
public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;
    public UnityEngine.Object parameter;

    EventDelegate()
    {
    }

    public EventDelegate(MonoBehaviour target, string methodName, UnityEngine.Object parameter = null)
    {
        this.target = target;
        this.methodName = methodName;
        this.parameter = parameter;
    }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate del in list.ToArray())
            del.target.Call(del.methodName, del.parameter);
    }
}

public class UIButtonColor : MonoBehaviour
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public State state;

    /// <summary>
    /// Only records the state and ignores instant; NGUI's UIButtonColor also moves the button's
    /// colour to the colour for that state.
    /// </summary>
    public void SetState(State newState, bool instant)
    {
        state = newState;
    }
}

public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    public bool isEnabled
    {
        get { return enabled && (collider == null || collider.enabled); }
        set
        {
            if (collider == null)
            {
                enabled = value;
                return;
            }
            collider.enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public void OnClick()
    {
        if (isEnabled)
            EventDelegate.Execute(onClick);
    }
}

public class UIGrid : MonoBehaviour
{
    public float cellHeight = 40f;

    public void Reposition()
    {
        int row = 0;
        foreach (Transform child in transform.children)
            if (child.gameObject.activeSelf)
                child.localPosition = new Vector3(0f, -cellHeight * row++, 0f);
    }
}

public class UITable : UIGrid
{
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public bool isSelected;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    string inputValue = string.Empty;

    public string value
    {
        get { return inputValue; }
        set
        {
            if (inputValue == value)
                return;
            inputValue = value;
            label.text = value;
            EventDelegate.Execute(onChange);
        }
    }

    public void Update()
    {
        if (isSelected && Input.GetKeyDown(KeyCode.Return))
            EventDelegate.Execute(onSubmit);
    }
}

public static class NGUITools
{
    /// <summary>
    /// Only copies the prefab and parents it; NGUI's AddChild also resets the copy's local
    /// position, rotation and scale and gives it the parent's layer.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        go.transform.parent = parent.transform;
        return go;
    }
}
