using UnityEngine;

public class DialogPanel : MonoBehaviour
{
	#region DELEGATES AND EVENTS

	/// <summary>
	/// isOk is true for Yes and false for No.
	/// </summary>
	public delegate void DialogDelegate(bool isOk);

	/// <summary>
	/// Listeners get one call per close; SlotButton.RemoveProfile has this signature.
	/// </summary>
	public event DialogDelegate onClose;

	#endregion DELEGATES AND EVENTS

	#region FIELDS

	/// <summary>
	/// Ссылка на лейбл
	/// </summary>
	public UILabel label;
    
	/// <summary>
	/// Ссылка на кнопку "да" в панели
	/// </summary>
	public UIButton buttonYes;

	/// <summary>
	/// Ссылка на кнопку "нет" в панели
	/// </summary>
	public UIButton buttonNo;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Показать диалоговое окно с заданным текстом
	/// </summary>
	/// <param name="aText">показываемый текст</param>
	public void Show(string aText)
	{
		label.text = aText;
		gameObject.active = true;
	}

	/// <summary>
	/// Скрыть окно
	/// </summary>
	public void Hide()
	{
		gameObject.active = false;
	}

	/// <summary>
	/// Обработчик кнопки Yes
	/// </summary>
	private void OnYes()
	{
		Hide();
		if (onClose != null)
		{
			onClose(true);
		}
	}

	/// <summary>
	/// Обработчик кнопки No
	/// </summary>
	private void OnNo()
	{
		Hide();
		if (onClose != null)
		{
			onClose(false);
		}
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
		UIEventListener.Get(buttonYes.gameObject).onClick += aButton => OnYes();
		UIEventListener.Get(buttonNo.gameObject).onClick += aButton => OnNo();
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
