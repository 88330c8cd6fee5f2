using UnityEngine;

/// <summary>
/// Top bar that opens the shop and options panels.
/// </summary>
public class TopScreenPanel : MonoBehaviour
{
	#region FIELDS

	// Кнопка вызова Shop
	public UIButton buttonShop;

	// Кнопка вызова Options
	public UIButton buttonOptions;

	// Панель «Shop»
	public GameObject panelShop;

	// Панель «Options»
	public GameObject panelOptions;

	#endregion FIELDS

	#region METHODS

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик кнопки buttonShop
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnShop(GameObject aGameObject)
	{
		panelOptions.active = false;
		panelShop.active = true;
		panelShop.GetComponent<UIPanel>().alpha = 1f;
	}


	/// <summary>
	/// Обработчик кнопки buttonOptions
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnOptions(GameObject aGameObject)
	{
		panelShop.active = false;
		panelOptions.active = true;
		panelOptions.GetComponent<UIPanel>().alpha = 1f;
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	private void Awake()
	{
		UIEventListener.Get(buttonShop.gameObject).onClick += OnShop;
		UIEventListener.Get(buttonOptions.gameObject).onClick += OnOptions;
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
