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
	}

	#region OBJECT CALLBACKS

	private void OnBack(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Switches between baseOptions and advancedOptions through isAdvancedOptions.
	/// </summary>
	private void OnOptionsTrigger(GameObject aGameObject)
	{
	}

	private void OnSound(GameObject aGameObject)
	{
	}

	private void OnMusic(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Gets the selected popup text; languageList maps it to a language.
	/// </summary>
	private void OnLanguageChange(string aValue)
	{
	}

	/// <summary>
	/// Gets the selected popup text of the quality list.
	/// </summary>
	private void OnQualityChange(string aValue)
	{
	}

	#endregion OBJECT CALLBACKS

	/// <summary>
	/// Обновить список качества графики
	/// </summary>
	private void UpdateQualityList()
	{
	}

	/// <summary>
	/// Обновление списка языков
	/// </summary>
	private void UpdateLanguageList()
	{
	}

	protected override void Awake()
	{
	}

	#endregion METHODS
}
