using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shop with ad-free and reset purchases; canMakePayments says whether the store allows buying.
/// </summary>
public class ShopScreenPanel : MonoBehaviour
{
	#region FIELDS

	// Идентификаторы товаров в магазине
	private static readonly string AD_FREE_PRODUCT = "adfree";
	private static readonly string RESET_PRODUCT = "reset";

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
		gameObject.active = false;
	}

	/// <summary>
	/// Обработчик кнопки покупки режима «Без рекламы»
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnBuyAdFree(GameObject aGameObject)
	{
		StoreKitBinding.purchaseProduct(AD_FREE_PRODUCT, 1);
	}

	/// <summary>
	/// Обработчик покупки режима «Сбросить всё»
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnShopReset(GameObject aGameObject)
	{
		StoreKitBinding.purchaseProduct(RESET_PRODUCT, 1);
	}

	// The store took the payment
	private void OnPurchaseSuccessful(StoreKitTransaction aTransaction)
	{
		if (aTransaction.productIdentifier == AD_FREE_PRODUCT)
		{
			MainSettings.AdFree = true;
		}
		else if (aTransaction.productIdentifier == RESET_PRODUCT)
		{
			Profile.Current = new Profile { index = Profile.Current.index, difficulty = Profile.Current.difficulty };
			Profile.Current.Save();
		}
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	private void Awake()
	{
		UIEventListener.Get(buttonBack.gameObject).onClick += OnBack;
		UIEventListener.Get(buttonBuyAdFree.gameObject).onClick += OnBuyAdFree;
		UIEventListener.Get(buttonShopReset.gameObject).onClick += OnShopReset;
		StoreKitManager.purchaseSuccessfulEvent += OnPurchaseSuccessful;
	}

	private void Start()
	{
		canMakePayments = StoreKitBinding.canMakePayments();
		StoreKitManager.productListReceivedEvent += OnProductListReceived;
		StoreKitBinding.requestProductData(new string[] { AD_FREE_PRODUCT, RESET_PRODUCT });
	}

	// The store's events are static
	private void OnDestroy()
	{
		StoreKitManager.purchaseSuccessfulEvent -= OnPurchaseSuccessful;
		StoreKitManager.productListReceivedEvent -= OnProductListReceived;
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS

	/// <summary>
	/// Callback with the StoreKit products, outside the regions; it receives the whole product
	/// list.
	/// </summary>
	private void OnProductListReceived(List<StoreKitProduct> allProducts)
	{
		List<string> _products = allProducts.ConvertAll(aProduct => aProduct.productIdentifier);
		buttonBuyAdFree.isEnabled = canMakePayments && !MainSettings.AdFree && _products.Contains(AD_FREE_PRODUCT);
		buttonShopReset.isEnabled = canMakePayments && _products.Contains(RESET_PRODUCT);
	}
}
