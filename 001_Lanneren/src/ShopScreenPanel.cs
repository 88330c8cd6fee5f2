using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shop with ad-free and reset purchases; canMakePayments says whether the store allows buying.
/// </summary>
public class ShopScreenPanel : MonoBehaviour
{
	#region FIELDS

	// Кнопка выхода из панели
	public UIImageButton buttonBack;

	// Кнопка покупки режима «Без рекламы»
	public UIButton buttonBuyAdFree;

	// Кнопка покупки режима «Сбросить всё»
	public UIButton buttonShopReset;

	// Флаг возможности совершать платежи
	private bool canMakePayments;

	#endregion FIELDS
	
	#region METHODS

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик кнопки возрата в MainScreen
	/// </summary>
	/// <param name="aGameObject">Кнопка</param>
	private void OnBack(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Обработчик кнопки покупки режима «Без рекламы»
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnBuyAdFree(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Обработчик покупки режима «Сбросить всё»
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnShopReset(GameObject aGameObject)
	{
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	private void Awake()
	{
	}

	private void Start()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS

	/// <summary>
	/// Callback with the StoreKit products, outside the regions; it receives the whole product
	/// list.
	/// </summary>
	private void OnProductListReceived(List<StoreKitProduct> allProducts)
	{
	}
}
