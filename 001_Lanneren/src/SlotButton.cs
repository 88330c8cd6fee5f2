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

	// Профиль слота (null для пустого)
	private Profile profile;

	#endregion FIELDS

	#region METHODS

	#region OBJECT CALLBACKS

	public override void UpdateText()
	{
		LocalizationController _localization = LocalizationController.Instance;
		labelSlot.text = _localization.GetString("Menu", "EmptySlot");
		if (!isEmpty)
		{
			labelLevel.text = _localization.GetString("Menu", "Level") + " " + profile.level;
			labelExperience.text = _localization.GetString("Menu", "Experience") + " " + profile.experience;
		}
	}

	/// <summary>
	/// Обработчик кнопки Remove
	/// </summary>
	private void OnRemove()
	{
		dialogPanel.onClose += RemoveProfile;
		dialogPanel.Show(LocalizationController.Instance.GetString("Dialogs", "RemoveSlot"));
	}

	/// <summary>
	/// Matches DialogPanel.DialogDelegate; the profile is removed only when isOk is true.
	/// </summary>
	private void RemoveProfile(bool isOk)
	{
		dialogPanel.onClose -= RemoveProfile;
		if (isOk)
		{
			Profile.Remove(profileIndex);
			OnEnable();
		}
	}

	/// <summary>
	/// Обработчик нажатия кнопки
	/// </summary>
	private void OnClick()
	{
		if (onClick != null)
		{
			onClick(this);
		}
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	/// <summary>
	/// Refreshes empty or used frames on each enable, since profiles can change between showings.
	/// </summary>
	private void OnEnable()
	{
		profile = Profile.Load(profileIndex);
		isEmpty = profile == null;
		emptyFrame.active = isEmpty;
		usedFrame.active = !isEmpty;
		buttonRemove.gameObject.active = !isEmpty;
		UpdateText();
	}

	protected override void Awake()
	{
		base.Awake();

		UIEventListener.Get(buttonRemove.gameObject).onClick += aButton => OnRemove();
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
