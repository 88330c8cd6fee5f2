// Stand-in of the NGUI widgets (stubs/): small working replacement written from the game's calls; no rendering.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UILabel : UIWidget
{
    public int lineWidth;
    [SerializeField] private string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    // How many lines fit in the label.
    public int lineCount
    {
        get { return 10; }
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
    private float mFill = 1f;

    public float fillAmount
    {
        get { return mFill; }
        set { mFill = Mathf.Clamp01(value); }
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
    private float mAlpha = 1f;

    public float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }
}

// Shared by the two buttons: the enabled state lives in the Collider when there is one.
internal static class ButtonState
{
    public static bool Get(GameObject go, bool fallback)
    {
        Collider c = go.GetComponent<Collider>();
        return c != null ? c.enabled : fallback;
    }

    public static void Set(GameObject go, bool value)
    {
        Collider c = go.GetComponent<Collider>();
        if (c != null)
        {
            c.enabled = value;
        }
    }
}

public class UIButton : MonoBehaviour
{
    private bool mEnabled = true;

    public bool isEnabled
    {
        get { return ButtonState.Get(gameObject, mEnabled); }
        set
        {
            mEnabled = value;
            ButtonState.Set(gameObject, value);
        }
    }
}

public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    private bool mEnabled = true;

    public bool isEnabled
    {
        get { return ButtonState.Get(gameObject, mEnabled); }
        set
        {
            mEnabled = value;
            ButtonState.Set(gameObject, value);
            Show(value ? normalSprite : disabledSprite);
        }
    }

    public Color curColor
    {
        get { return target != null ? target.color : Color.white; }
    }

    private void Show(string sprite)
    {
        if (target != null && !string.IsNullOrEmpty(sprite))
        {
            target.spriteName = sprite;
        }
    }

    private void OnHover(bool isOver)
    {
        if (isEnabled)
        {
            Show(isOver ? hoverSprite : normalSprite);
        }
    }

    private void OnPress(bool pressed)
    {
        if (isEnabled)
        {
            Show(pressed ? pressedSprite : normalSprite);
        }
    }
}

public class UISlider : MonoBehaviour
{
    public Transform foreground;
    private float mValue = 1f;

    public float sliderValue
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    private void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    private void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }

    private void OnDrag(Vector2 delta)
    {
        if (onDrag != null) onDrag(gameObject, delta);
    }
}

public class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

    public Side side = Side.Center;
    public Vector2 relativeOffset = Vector2.zero;
    public Vector2 pixelOffset = Vector2.zero;

    private void Update()
    {
        float w = Screen.width;
        float h = Screen.height;
        float x = 0f;
        float y = 0f;
        if (side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft) x = -w / 2f;
        if (side == Side.BottomRight || side == Side.Right || side == Side.TopRight) x = w / 2f;
        if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight) y = h / 2f;
        if (side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight) y = -h / 2f;
        x += relativeOffset.x * w + pixelOffset.x;
        y += relativeOffset.y * h + pixelOffset.y;
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }
}

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine;
    public bool sorted;
    public bool hideInactive = true;

    private void Start()
    {
        Reposition();
    }

    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }
        if (sorted)
        {
            children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        for (int i = 0; i < children.Count; i++)
        {
            int col = maxPerLine > 0 ? i % maxPerLine : i;
            int row = maxPerLine > 0 ? i / maxPerLine : 0;
            float z = children[i].localPosition.z;
            children[i].localPosition = new Vector3(col * cellWidth, -row * cellHeight, z);
        }
    }
}

public class UIDraggablePanel : MonoBehaviour
{
    private bool mHasStart;
    private Vector3 mStart;

    private void Awake()
    {
        RememberStart();
    }

    private void RememberStart()
    {
        if (!mHasStart)
        {
            mHasStart = true;
            mStart = transform.localPosition;
        }
    }

    public void ResetPosition()
    {
        RememberStart();
        transform.localPosition = mStart;
    }

    public void MoveRelative(Vector3 relative)
    {
        RememberStart();
        transform.localPosition = transform.localPosition + relative;
    }
}

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;

    private void OnDrag(Vector2 delta)
    {
        if (draggablePanel != null)
        {
            draggablePanel.MoveRelative(new Vector3(delta.x, delta.y, 0f));
        }
    }
}

public class UIPopupList : MonoBehaviour
{
    public delegate void OnSelectionChange(string item);

    public List<string> items = new List<string>();
    public UILabel textLabel;
    public OnSelectionChange onSelectionChange;
    private string mSelection;

    public string selection
    {
        get { return mSelection; }
        set
        {
            bool changed = mSelection != value;
            mSelection = value;
            if (textLabel != null) textLabel.text = value;
            if (changed && onSelectionChange != null) onSelectionChange(value);
        }
    }
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 768;

    /// <summary>
    /// In this stub activeHeight is always manualHeight, whereas NGUI's UIRoot derives it from its
    /// scaling style and, for pixel-perfect roots, from the screen height.
    /// </summary>
    public int activeHeight
    {
        get { return manualHeight; }
    }
}

public class UIAtlas : MonoBehaviour
{
    public UIAtlas replacement;
}

public class UIFont : MonoBehaviour
{
    public UIFont replacement;
}

public static class NGUITools
{
    // Colour codes [RRGGBB] / [-] and style markers [b] [/b] [i] [u] [s] [sub] [sup].
    private static readonly Regex Symbols = new Regex(@"\[(?:[0-9A-Fa-f]{6}|-|/?(?:b|i|u|s|sub|sup))\]");
    private static GameObject mSoundObject;

    // Volume that every PlaySound is scaled by (0 mutes the interface sounds).
    public static float soundVolume = 1f;

    public static string StripSymbols(string text)
    {
        return text == null ? null : Symbols.Replace(text, "");
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActiveRecursively(state);
        }
    }

    public static AudioSource PlaySound(AudioClip clip, float volume = 1f)
    {
        if (clip == null)
        {
            return null;
        }
        if (mSoundObject == null)
        {
            mSoundObject = new GameObject("NGUI Sound", typeof(AudioSource));
            Object.DontDestroyOnLoad(mSoundObject);
        }
        AudioSource source = mSoundObject.GetComponent<AudioSource>();
        source.PlayOneShot(clip, volume * soundVolume);
        return source;
    }
}

// NGUI's input dispatcher: the host sends its input through these helpers.
public class UICamera : MonoBehaviour
{
    public static Vector2 lastTouchPosition;
    public static GameObject selectedObject;

    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy)
        {
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
    }

    // NGUI reaches only active objects whose collider (if any) is enabled.
    private static bool Reachable(GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return false;
        }
        Collider c = go.GetComponent<Collider>();
        return c == null || c.enabled;
    }

    public static bool Press(GameObject go, bool isDown)
    {
        if (!Reachable(go)) return false;
        Notify(go, "OnPress", isDown);
        return true;
    }

    public static bool Click(GameObject go)
    {
        if (!Reachable(go)) return false;
        Notify(go, "OnPress", true);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
        if (selectedObject != go)
        {
            GameObject previous = selectedObject;
            selectedObject = go;
            if (previous != null) Notify(previous, "OnSelect", false);
            Notify(go, "OnSelect", true);
        }
        return true;
    }

    public static bool Hover(GameObject go, bool isOver)
    {
        if (!Reachable(go)) return false;
        Notify(go, "OnHover", isOver);
        return true;
    }

    public static bool Drag(GameObject go, Vector2 delta)
    {
        if (!Reachable(go)) return false;
        // the touch moves by the drag
        lastTouchPosition += delta;
        Notify(go, "OnDrag", delta);
        return true;
    }

    public static bool Scroll(GameObject go, float delta)
    {
        if (!Reachable(go)) return false;
        Notify(go, "OnScroll", delta);
        return true;
    }
}
