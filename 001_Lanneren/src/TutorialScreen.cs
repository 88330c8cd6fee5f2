using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// RequireComponent makes sure the panel used for fading exists.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class TutorialScreen : MonoBehaviour
{
	#region FIELDS

	public UISprite darkenedBackground;

	/// <summary>
	/// Collider that blocks touches on the UI behind the tutorial.
	/// </summary>
	public Collider blockCollider;

	// длительность всех tween'ов состояния fade in
	public float fadeInTime;

	// длительность всех tween'ов состояния fade out
	public float fadeOutTime;

	/// <summary>
	/// Time the block screen stays on at start; used with startBlockScreenTime.
	/// </summary>
	public float timeOfStartBlock;

	/// <summary>
	/// Static instance used by the static API; OnDestroy must release it.
	/// </summary>
	private static TutorialScreen instance;

	/// <summary>
	/// One pool stack per panel type; returned panels are pushed back for reuse.
	/// </summary>
	private Dictionary<TutorialPanelTypes, Stack<TutorialPanel>> tutorialPoolsDictionary;

	private Dictionary<UIHelperTypes, Stack<UIHelper>> uiHelperPoolsDictionary;

	/// <summary>
	/// Linked list, so PutPanelFirst and PutPanelLast can add to either end.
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
	/// While this is true, UpdatePanelsQueue does not take the next panel.
	/// </summary>
	private bool isTutorialPanelsQueueBlocked;

	private bool isBlockScreenShown;

	private bool isBlockScreenBlocked;

	private bool hasStartBlockScreen;

	private float startBlockScreenTime;

	#endregion FIELDS

	#region METHODS

	#region PROPERTIES

	/// <summary>
	/// Write-only static property that blocks or unblocks the panel queue.
	/// </summary>
	public static bool IsTutorialPanelsQueueBlocked
	{
		set
		{
		}
	}

	#endregion PROPERTIES

	/// <summary>
	/// Puts the action at the front, so it is shown before panels already waiting.
	/// </summary>
	public static void PutPanelFirst(TutorialPanelTypes aTutorialPanelType, TutorialAction aTutorialAction)
	{
	}

	public static void PutPanelLast(TutorialPanelTypes aTutorialPanelType, TutorialAction aTutorialAction)
	{
	}

	public static void GetNextPanel()
	{
	}

	/// <summary>
	/// Panels must come back here to go back into their type's pool.
	/// </summary>
	public static void ReturnPanel(TutorialPanel aTutorialPanel)
	{
	}

	public static void ReturnHelper(UIHelper aUIHelper)
	{
	}

	/// <summary>
	/// isDarkened and isLocked are separate: the screen can be dark and still take input, or locked
	/// and clear.
	/// </summary>
	public static void ShowBlockScreen(bool isDarkened, bool isLocked)
	{
	}

	public static void HideBlockScreen()
	{
	}

	private void Fading()
	{
	}

	private void UpdatePanelsQueue()
	{
	}

	private void UpdateStartBlockScreen()
	{
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
