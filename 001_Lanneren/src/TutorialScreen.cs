/*
 * Static entry point for the tutorial UI, backed by the single instance set in Awake and cleared
 * in OnDestroy. Panel requests wait in a linked list, where PutPanelFirst jumps the queue. Each
 * Update shows at most the next request and keeps the queue blocked until that panel is returned
 * to its pool. Panels and helpers come from per-type stacks, or from the UI prefab named after the
 * type when a stack is empty. The screen also runs a darkening, input-blocking overlay with a
 * timed fade, and can lock input for a while at scene start.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class TutorialScreen : MonoBehaviour
{
	#region FIELDS

	public UISprite darkenedBackground;

	public Collider blockCollider;

	// длительность всех tween'ов состояния fade in
	public float fadeInTime;

	// длительность всех tween'ов состояния fade out
	public float fadeOutTime;

	public float timeOfStartBlock;

	private static TutorialScreen instance;

	/// <summary>
	/// Idle panels for each type. Push adds a stack the first time a type is returned.
	/// </summary>
	private Dictionary<TutorialPanelTypes, Stack<TutorialPanel>> tutorialPoolsDictionary;

	private Dictionary<UIHelperTypes, Stack<UIHelper>> uiHelperPoolsDictionary;

	/// <summary>
	/// Pending requests in show order. Each pairs the panel type to pop with the action it is
	/// initialized from.
	/// </summary>
	private LinkedList<KeyValuePair<TutorialPanelTypes, TutorialAction>> tutorialPanelsList;

	private UIPanel panel;

	// флаг о том, что анимация показа панели запущена
	private bool isFadingIn;

	// флаг о том, что анимация скрытия панели запущена
	private bool isFadingOut;

	// время запуска анимации показа или скрытия панели
	private float fadeStartTime;

	/// <summary>
	/// True from the moment a panel is taken from the queue until ReturnPanel. It can also be set
	/// from outside to hold the queue.
	/// </summary>
	private bool isTutorialPanelsQueueBlocked;

	private bool isBlockScreenShown;

	private bool isBlockScreenBlocked;

	/// <summary>
	/// True only while the start-of-scene lock is pending. Any ShowBlockScreen call clears it, so
	/// the timer does not hide a block screen raised by a panel.
	/// </summary>
	private bool hasStartBlockScreen;

	private float startBlockScreenTime;

	#endregion FIELDS

	#region METHODS

	#region PROPERTIES

	public static bool IsTutorialPanelsQueueBlocked
	{
		set
		{
			instance.isTutorialPanelsQueueBlocked = value;
		}
	}

	#endregion PROPERTIES

	public static void PutPanelFirst(TutorialPanelTypes aTutorialPanelType, TutorialAction aTutorialAction)
	{
		instance.tutorialPanelsList.AddFirst(new KeyValuePair<TutorialPanelTypes, TutorialAction>(aTutorialPanelType, aTutorialAction));
	}

	public static void PutPanelLast(TutorialPanelTypes aTutorialPanelType, TutorialAction aTutorialAction)
	{
		instance.tutorialPanelsList.AddLast(new KeyValuePair<TutorialPanelTypes, TutorialAction>(aTutorialPanelType, aTutorialAction));
	}

	/// <summary>
	/// Needs a non-empty queue; Update calls it only after checking the count. Reset runs before
	/// Show, so a reused panel starts from its defaults.
	/// </summary>
	public static void GetNextPanel()
	{
		KeyValuePair<TutorialPanelTypes, TutorialAction> _pair = instance.tutorialPanelsList.First.Value;
		instance.tutorialPanelsList.RemoveFirst();
		TutorialPanel _panel = Pop(instance.tutorialPoolsDictionary, _pair.Key);
		_panel.Reset();
		_panel.Show(_pair.Value);
	}

	public static UIHelper GetHelper(UIHelperTypes anUIHelperType)
	{
		UIHelper _helper = Pop(instance.uiHelperPoolsDictionary, anUIHelperType);
		_helper.Reset();
		return _helper;
	}

	public static void ReturnPanel(TutorialPanel aTutorialPanel)
	{
		Push(instance.tutorialPoolsDictionary, aTutorialPanel.Type, aTutorialPanel);
		// Unblocks the queue, so the next request is shown by a later Update.
		instance.isTutorialPanelsQueueBlocked = false;
	}

	public static void ReturnHelper(UIHelper aUIHelper)
	{
		Push(instance.uiHelperPoolsDictionary, aUIHelper.Type, aUIHelper);
	}

	public static void ShowBlockScreen(bool isDarkened, bool isLocked)
	{
		instance.darkenedBackground.enabled = isDarkened;
		instance.blockCollider.enabled = isLocked;
		instance.isBlockScreenShown = true;
		// Cancels the pending start lock, so its timer cannot hide a screen raised by a panel.
		instance.hasStartBlockScreen = false;
		instance.Fade(true);
	}

	public static void HideBlockScreen()
	{
		// The darkening sprite stays enabled until the fade-out ends, and Fading then turns it
		// off.
		instance.blockCollider.enabled = false;
		instance.isBlockScreenShown = false;
		instance.Fade(false);
	}

	private void Fade(bool isIn)
	{
		isFadingIn = isIn;
		isFadingOut = !isIn;
		fadeStartTime = Time.time;
	}

	// From the pool, or a new one from the UI prefab named after the type
	private static T Pop<TKey, T>(Dictionary<TKey, Stack<T>> aPools, TKey aKey) where T : Component
	{
		if (aPools.ContainsKey(aKey) && aPools[aKey].Count > 0)
		{
			return aPools[aKey].Pop();
		}
		// The key's ToString names the prefab, so every type needs a UI prefab of the same name.
		GameObject _new = (GameObject)Instantiate(ResourcesManager.GetUIPrefab(aKey.ToString()));
		_new.transform.parent = instance.transform;
		return _new.GetComponent<T>();
	}

	private static void Push<TKey, T>(Dictionary<TKey, Stack<T>> aPools, TKey aKey, T anObject) where T : Component
	{
		// Reparented under this screen and deactivated, so idle objects wait hidden in one place.
		anObject.transform.parent = instance.transform;
		NGUITools.SetActive(anObject.gameObject, false);
		if (!aPools.ContainsKey(aKey))
		{
			aPools.Add(aKey, new Stack<T>());
		}
		aPools[aKey].Push(anObject);
	}

	private void Fading()
	{
		if (isFadingIn || isFadingOut)
		{
			// Clamped so that alpha stays between 0 and 1. For example, with fadeOutTime 0.5 and
			// 0.4 s elapsed, part is 0.8 and alpha is 0.2.
			float _part = Mathf.Clamp01((Time.time - fadeStartTime) / (isFadingIn ? fadeInTime : fadeOutTime));
			darkenedBackground.alpha = isFadingIn ? _part : 1f - _part;
			if (_part >= 1f)
			{
				// Only a fade-out turns the sprite off; after a fade-in it stays visible at alpha
				// 1.
				if (isFadingOut)
				{
					darkenedBackground.enabled = false;
				}
				isFadingIn = isFadingOut = false;
			}
		}
	}

	private void UpdatePanelsQueue()
	{
		if (!isTutorialPanelsQueueBlocked && tutorialPanelsList.Count > 0)
		{
			isTutorialPanelsQueueBlocked = true;
			GetNextPanel();
		}
	}

	private void UpdateStartBlockScreen()
	{
		if (hasStartBlockScreen && Time.time - startBlockScreenTime >= timeOfStartBlock)
		{
			HideBlockScreen();
			hasStartBlockScreen = false;
		}
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
		instance = this;
		tutorialPoolsDictionary = new Dictionary<TutorialPanelTypes, Stack<TutorialPanel>>();
		uiHelperPoolsDictionary = new Dictionary<UIHelperTypes, Stack<UIHelper>>();
		tutorialPanelsList = new LinkedList<KeyValuePair<TutorialPanelTypes, TutorialAction>>();
		darkenedBackground.enabled = false;
		blockCollider.enabled = false;
	}

	private void OnDestroy()
	{
		instance = null;
	}

	// Input is locked for timeOfStartBlock at the start, unless a panel blocks the screen first
	private void Start()
	{
		// Skipped when timeOfStartBlock is 0 or when a panel already raised the block screen
		// before Start.
		if (timeOfStartBlock > 0f && !isBlockScreenShown)
		{
			// Not darkened: input is blocked without dimming the scene.
			ShowBlockScreen(false, true);
			hasStartBlockScreen = true;
			startBlockScreenTime = Time.time;
		}
	}

	private void Update()
	{
		Fading();
		UpdatePanelsQueue();
		UpdateStartBlockScreen();
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
