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
	}


	/// <summary>
	/// Обработчик кнопки buttonOptions
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnOptions(GameObject aGameObject)
	{
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	private void Awake()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
