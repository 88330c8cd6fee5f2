using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Компонент панели опций
/// </summary>
public class OptionScreenPanel : LocalizedPanel
{
	#region FIELDS

	// Игровой объект с базовыми опциями
	public GameObject baseOptions;

	// Игровой объект с продвинутыми опциями
	public GameObject advancedOptions;

	// Кнопка возврата в главное меню
	public UIImageButton buttonBack;

	// Кнопка переключения опций
	public UIButton buttonTrigger;

	// Лейбл на кнопке переключения опций
	public UILabel labelTrigger;

	// Ссылка на чекбокс звука
	public ImageCheckbox checkboxSound;

	// Ссылка на чекбокс музыки
	public ImageCheckbox checkboxMusic;

	// Список качества графики
	public UIPopupList qualityPopupList;

	// Список языков
	public UIPopupList languagePopupList;

	// Флаг показа продвинутых опций
	private bool isAdvancedOptions;

	// Список доступных языков
	private List<string> languageList;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// LocalizedPanel override; runs again when the language changes.
	/// </summary>
	public override void UpdateText()
	{
		labelTrigger.text = LocalizationController.Instance.GetString("Menu", isAdvancedOptions ? "Basic" : "Advanced");
	}

	#region OBJECT CALLBACKS

	private void OnBack(GameObject aGameObject)
	{
		gameObject.active = false;
	}

	/// <summary>
	/// Switches between baseOptions and advancedOptions through isAdvancedOptions.
	/// </summary>
	private void OnOptionsTrigger(GameObject aGameObject)
	{
		isAdvancedOptions = !isAdvancedOptions;
		baseOptions.active = !isAdvancedOptions;
		advancedOptions.active = isAdvancedOptions;
		UpdateText();
	}

	private void OnSound(GameObject aGameObject)
	{
		MainSettings.Sound = !MainSettings.Sound;
		checkboxSound.IsChecked = MainSettings.Sound;
	}

	private void OnMusic(GameObject aGameObject)
	{
		SoundManager.Instance.IsMusicOff = MainSettings.Music;
		checkboxMusic.IsChecked = MainSettings.Music;
	}

	/// <summary>
	/// Gets the selected popup text; languageList maps it to a language.
	/// </summary>
	private void OnLanguageChange(string aValue)
	{
		string _language = languageList[languagePopupList.items.IndexOf(aValue)];
		LocalizationController.currentLanguageKey = _language;
		MainSettings.Language = _language;
	}

	/// <summary>
	/// Gets the selected popup text of the quality list.
	/// </summary>
	private void OnQualityChange(string aValue)
	{
		QualitySettings.SetQualityLevel(qualityPopupList.items.IndexOf(aValue));
		MainSettings.QualityLevel = QualitySettings.GetQualityLevel();
	}

	#endregion OBJECT CALLBACKS

	/// <summary>
	/// Обновить список качества графики
	/// </summary>
	private void UpdateQualityList()
	{
		qualityPopupList.items = new List<string>(QualitySettings.names);
		// Choosing the kept level also applies it
		qualityPopupList.selection = qualityPopupList.items[MainSettings.QualityLevel];
	}

	/// <summary>
	/// Обновление списка языков
	/// </summary>
	private void UpdateLanguageList()
	{
		languageList = LocalizationController.Instance.Languages;
		languagePopupList.items = new List<string>(languageList);
		languagePopupList.selection = MainSettings.Language;
	}

	protected override void Awake()
	{
		base.Awake();

		UIEventListener.Get(buttonBack.gameObject).onClick += OnBack;
		UIEventListener.Get(buttonTrigger.gameObject).onClick += OnOptionsTrigger;
		UIEventListener.Get(checkboxSound.gameObject).onClick += OnSound;
		UIEventListener.Get(checkboxMusic.gameObject).onClick += OnMusic;
		languagePopupList.onSelectionChange += OnLanguageChange;
		qualityPopupList.onSelectionChange += OnQualityChange;
		checkboxSound.IsChecked = MainSettings.Sound;
		checkboxMusic.IsChecked = MainSettings.Music;
		UpdateLanguageList();
		UpdateQualityList();
	}

	#endregion METHODS
}
