/*
 * A drop-down log console fed by XTDDebug.onLog. Log strips NGUI symbols from the text, splits it
 * into lines and keeps only the last 100 paragraphs. UpdateVisibleText shows the window of lines
 * chosen by the scroll position. A button click, or a press on the closed background, tweens the
 * panel between its offset position and 500 units below it. While the panel is open, dragging the
 * background moves it within the screen.
 */
using UnityEngine;
using Holoville.HOTween;

public class ConsolePanel : MonoBehaviour
{
	public enum Style
	{
		Text,
		Chat,
	}

	public UILabel textLabel;
	public bool supportScrollWheel = true;

    public UILabel buildVersionLabel;

    public Transform offset;
    public EaseType easeType;
    public UIButton button;
    public UILabel buttonLabel;
    public UISprite background;

    public Style style = Style.Text;

    /// <summary>
    /// One logged text, together with its lines split on the separator.
    /// </summary>
    protected class Paragraph
    {
        public string text;
        public string[] lines;
    }

    /// <summary>
    /// Only '\n' splits a text into lines.
    /// </summary>
    protected char[] mSeparator = new char[] { '\n' };
    protected System.Collections.Generic.List<Paragraph> mParagraphs = new System.Collections.Generic.List<Paragraph>();
    /// <summary>
    /// The scroll offset in lines, kept as a float and rounded when lines are picked.
    /// </summary>
    protected float mScroll = 0f;
    protected bool mSelected = false;
    protected int mTotalLines = 0;
    float maxWidth;
    float maxHeight;
    /// <summary>
    /// isOpened flips when a tween starts; isTweening blocks a new Open until OnTweenFinish runs.
    /// </summary>
    bool isOpened;
    bool isTweening;

	protected void Clear ()
	{
		mTotalLines = 0;
		mParagraphs.Clear();
        UpdateVisibleText();
    }
    
	protected void Log (string aText)
	{
		// Each plain Log call refreshes the label at once.
		Log(aText, true);
    }

	protected void Log (string aText, bool anUpdateVisible)
	{
        Paragraph para = new Paragraph();
        para.text = NGUITools.StripSymbols(aText);
		para.lines = para.text.Split(mSeparator);
        mParagraphs.Add(para);

		// If the number of paragraphs is getting too high, trim the earliest ones
		while (mParagraphs.Count > 100) mParagraphs.RemoveAt(0);

		if (anUpdateVisible)
		{
			UpdateVisibleText();
		}
	}

	void OnButtonClick ()
	{
		Open();
	}

	/// <summary>
	/// A press on the closed panel opens it; the open panel's background is for dragging.
	/// </summary>
	void OnBackgroundPress (bool isPressed)
	{
		if (isPressed && !isOpened)
		{
			Open();
		}
	}
	
	void OnBackgroundDrag (Vector2 aDelta)
	{
        if (isOpened)
        {
            Vector2 pos = transform.localPosition;
            pos.x += aDelta.x;
            // The vertical drag is doubled and inverted; for example, a drag of (10, 5) moves the
            // panel by (10, -10).
            pos.y -= 2f * aDelta.y;

            // Limits the panel so it stays inside ±maxWidth and ±maxHeight with 25-unit margins
            // and 2.5 background sizes; maxWidth and maxHeight are half the screen, set in Awake.
            if (pos.x + background.width * 2.5 > maxWidth)
            {
                pos.x = maxWidth - background.width * 2.5f;
            }
            else if (pos.x - 25 < -maxWidth)
            {
                pos.x = -maxWidth + 25;
            }

            if (pos.y + 25 > maxHeight)
            {
                pos.y = maxHeight - 25;
            }

            else if (pos.y - background.height * 2.5 < -maxHeight)
            {
                pos.y = -maxHeight + background.height * 2.5f;
            }

            transform.localPosition = pos;
        }
    }

    void OnTweenFinish()
    {
        isTweening = false;
    }

	void Awake ()
	{
        isTweening = false;
        isOpened = false;
        maxWidth = Screen.width / 2f;
        maxHeight = Screen.height / 2f;
        // NGUI events are bound in code, so the button and background need only colliders.
        UIEventListener.Get(button.gameObject).onClick = go => OnButtonClick();
        UIEventListener.Get(background.gameObject).onPress = (go, pressed) => OnBackgroundPress(pressed);
        UIEventListener.Get(background.gameObject).onDrag = (go, delta) => OnBackgroundDrag(delta);
        // The handler is removed in OnDestroy, so XTDDebug never calls a destroyed panel.
        XTDDebug.onLog += Log;
	}

    void OnDestroy()
    {
        XTDDebug.onLog -= Log;
    }

    void OnApplicationQuit()
	{
        isOpened = false;
        Vector3 closedPosition = offset.localPosition;
        // On quit the panel moves straight to its closed position, with no tween.
        closedPosition.y -= 500f;
        transform.localPosition = closedPosition;
    }

	void OnSelect (bool selected)
	{
		mSelected = selected;
		// IME composition is on only while the panel is selected.
		Input.imeCompositionMode = selected ? IMECompositionMode.On : IMECompositionMode.Off;
	}

    protected void UpdateVisibleText()
    {
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
        foreach (Paragraph para in mParagraphs)
        {
            lines.AddRange(para.lines);
        }
        mTotalLines = lines.Count;
        int maxLines = textLabel.lineCount;

        // The scroll stays between the first line and the last full page of lines.
        mScroll = Mathf.Clamp(mScroll, 0f, Mathf.Max(0, mTotalLines - maxLines));
        int first = Mathf.RoundToInt(mScroll);
        if (style == Style.Chat)
        {
            // Chat counts the scroll up from the newest line.
            first = Mathf.Max(0, mTotalLines - maxLines) - first;
        }
        textLabel.text = string.Join("\n", lines.GetRange(first, Mathf.Min(maxLines, mTotalLines - first)).ToArray());
    }

    void Open()
    {
        // Clicks during a tween are ignored; each call toggles between open and closed.
        if (!isTweening)
        {
            isTweening = true;

            float duration = 0.2f;
            if (isOpened)
            {
                Vector3 closedPosition = offset.localPosition;
                closedPosition.y -= 500f;
                HOTween.To(transform, duration, new TweenParms().Prop("localPosition", closedPosition).Ease(easeType).OnComplete(OnTweenFinish));

                isOpened = false;
            }
            else
            {
                HOTween.To(transform, duration, new TweenParms().Prop("localPosition", offset.localPosition).Ease(easeType).OnComplete(OnTweenFinish));
                
                isOpened = true;
            }
        }
    }

    void OnScroll(float aDelta)
    {
        // Scrolling works only when there are more lines than the label can show. Each wheel unit
        // moves 30 lines, and the clamp in UpdateVisibleText bounds the result.
        if (mTotalLines > textLabel.lineCount)
        {
            mScroll -= aDelta * 30f;
            UpdateVisibleText();
        }
    }

}
