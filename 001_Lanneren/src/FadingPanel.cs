/*
 * Fades a UIPanel's alpha in or out after an optional delay. StartFading runs the Fade coroutine,
 * which sets the direction flags and the start time. Update then eases the alpha toward 1 or 0
 * each frame. OnFading acts on whatever flags are set. At the start of a fade-in it raises
 * onBeginFading, zeroes the alpha, deactivates the children and activates the panel. At the end of
 * a fade-out it raises onEndFadingOut and deactivates the panel. With no flag set it raises
 * onEndFadingIn.
 */
using UnityEngine;

public partial class FadingPanel : LocalizedPanel
{
    public float fadeSpeed;

	protected bool isFadingIn = false;
	protected bool isFadingOut = false;

    protected float fadeStartTime;

    public event Callback onEndFadingOut;
    public event Callback onEndFadingIn;
    public event Callback onBeginFading;

    public delegate void Callback();

    /// <summary>
    /// Задает состояние проявления или исчезновения панели.
    /// </summary>
    /// <param name="isOut">Исчезновение или проявляение</param>
    /// <param name="aDelay">Задержка перед началом</param>
    public void StartFading(bool isOut, float aDelay = 0f)
    {
        StartCoroutine(Fade(aDelay, isOut));
    }

    /// <summary>
    /// Waits aDelay, then starts the fade by setting its flag and start time; a fade-in begins
    /// through OnFading, from alpha 0.
    /// </summary>
    private System.Collections.IEnumerator Fade(float aDelay, bool isOut)
    {
        if (aDelay > 0f)
        {
            yield return new WaitForSeconds(aDelay);
        }
        isFadingOut = isOut;
        isFadingIn = !isOut;
        // Time.time is scaled time, like WaitForSeconds above, so with timeScale 0 neither the
        // delay nor the fade advances.
        fadeStartTime = Time.time;
        if (isFadingIn)
        {
            OnFading();
        }
    }

    protected override void Update()
    {
        if (isFadingIn)
        {
            float totalTime = Time.time - fadeStartTime;

            // The lerp factor grows with elapsed time, so the fade speeds up. For example, with
            // fadeSpeed 2, after 0.5 s the factor reaches 1 and the alpha jumps to 1.
            panel.alpha = Mathf.Lerp(panel.alpha, 1f, fadeSpeed * totalTime);

            if (Mathf.Approximately(panel.alpha, 1f))
            {
                // The flag is cleared first, so OnFading fires the end of the fade-in.
                isFadingIn = false;

                OnFading();

                foreach (Transform child in transform)
                {
                    // The children come back only once the fade-in has finished, after
                    // onEndFadingIn.
                    child.gameObject.SetActiveRecursively(true);
                }
            }
        }
        else if (isFadingOut)
        {
            float totalTime = Time.time - fadeStartTime;

            panel.alpha = Mathf.Lerp(panel.alpha, 0f, fadeSpeed * totalTime);

            if (Mathf.Approximately(panel.alpha, 0f))
            {
                // This is called while isFadingOut is still set, so OnFading takes its fade-out
                // branch.
                OnFading();

                isFadingOut = false;
            }
        }
    }

    void StopFading()
    {
        OnFading();

        // A lerp factor of 1 sets the alpha straight to 0.
        panel.alpha = Mathf.Lerp(panel.alpha, 0f, 1f);
    }

    void OnFading()
    {
        if (isFadingIn)
        {
            if (onBeginFading != null)
                onBeginFading();

            fadeStartTime = Time.time;
            panel.alpha = 0f;
            foreach (Transform child in transform)
            {
                child.gameObject.SetActiveRecursively(false);
            }
            gameObject.SetActiveRecursively(true);
        }
        else if (isFadingOut)
        {
            if (onEndFadingOut != null)
                onEndFadingOut();

            gameObject.SetActiveRecursively(false);
        }
        else
        {
            if (onEndFadingIn != null)
                onEndFadingIn();
        }
    }
}
