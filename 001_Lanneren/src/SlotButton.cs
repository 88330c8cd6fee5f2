using UnityEngine;

/// <summary>
/// One save slot; profileIndex picks the profile.
/// </summary>
public class SlotButton : Internationalized
{
	#region DELEGATES AND EVENTS

	public delegate void SlotButtonDelegate(SlotButton aButton);

	#endregion DELEGATES AND EVENTS

	#region FIELDS

	// Ссылка на панель главного меню
	public MainScreenPanel mainScreenPanel;
	
	/// <summary>
	/// Asks for confirmation before a slot is removed; the answer comes back in RemoveProfile.
	/// </summary>
	public DialogPanel dialogPanel;

	// Лейбл для отображения набора SLOT
	public UILabel labelSlot;
	
	// Лейбл для отображения слота уровня
	public UILabel labelLevel;
	
	// Лейбл для отображения слота опыта
	public UILabel labelExperience;

	// Фрейм пустого слота
	public GameObject emptyFrame;

	// Фрейм используемого слота
	public GameObject usedFrame;

	// Кнопка удаления текущего слота
	public UIImageButton buttonRemove;

	// Индекс профиля
	public int profileIndex;

	// Флаг, который определяет пуст ли слот, или уже использован
	private bool isEmpty;

	#endregion FIELDS

	#region METHODS

	#region OBJECT CALLBACKS

	public override void UpdateText()
	{
	}

	/// <summary>
	/// Обработчик кнопки Remove
	/// </summary>
	private void OnRemove()
	{
	}

	/// <summary>
	/// Matches DialogPanel.DialogDelegate; the profile is removed only when isOk is true.
	/// </summary>
	private void RemoveProfile(bool isOk)
	{
	}

	/// <summary>
	/// Обработчик нажатия кнопки
	/// </summary>
	private void OnClick()
	{
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	/// <summary>
	/// Refreshes empty or used frames on each enable, since profiles can change between showings.
	/// </summary>
	private void OnEnable()
	{
	}

	protected override void Awake()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS

	#region EVENTS

	/// <summary>
	/// Fired with this button; MainScreenPanel.OnSlot has this signature.
	/// </summary>
	public event SlotButtonDelegate onClick;

	#endregion EVENTS
}
