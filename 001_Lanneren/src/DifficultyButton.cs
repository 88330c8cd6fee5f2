using UnityEngine;

/// <summary>
/// Компонент кнопки, отвечающей за выбор временно доступной сложности 
/// </summary>
[RequireComponent(typeof(UIButton))]
public class DifficultyButton : MonoBehaviour
{
	#region DELEGATES AND EVENTS

	/// <summary>
	/// The clicked button reports its own difficultyType.
	/// </summary>
	public delegate void DifficultyDelegate(DifficultyTypes aDifficultyType);

	public event DifficultyDelegate onClick;

	#endregion DELEGATES AND EVENTS

	#region FIELDS

	public UISprite background;
	public DifficultyTypes difficultyType;
	
	// Ссылка на компонент системы
	private UIButton button;

	// Флаг определяющий, что выбрана эта сложность
	private bool isSelected;
	
	#endregion FIELDS
	
	#region PROPERTIES
	
	/// <summary>
	/// Свойство установки флага определяющего, что выбрана эта сложность
	/// </summary>
	public bool IsSelected
	{
		#region setter

		// Write-only; MainScreenPanel keeps one button selected by setting this.
		set
		{
			isSelected = value;
			background.enabled = value;
			button.isEnabled = !value;
		}
		
		#endregion setter
	}

	#endregion PROPERTIES

	#region METHODS

	/// <summary>
	/// Обработчик нажатия кнопки
	/// </summary>
	private void OnClick()
	{
		if (!isSelected && onClick != null)
		{
			onClick(difficultyType);
		}
	}

	#region UNITY CALLBACKS
	
	/// <summary>
	/// Метод инициализации
	/// </summary>
	private void Awake()
	{
		button = GetComponent<UIButton>();
	}
	
	#endregion UNITY CALLBACKS

	#endregion METHODS
}
