using UnityEngine;

/// <summary>
/// Bottom bar with Upgrade, Help and the three difficulty buttons, each difficulty with its own
/// label.
/// </summary>
public class BottomScreenPanel : MonoBehaviour
{
	#region FIELDS

	public UIButton buttonUpgrade;
	public GameObject panelUpgrade;
	public UIButton buttonHelp;
	public GameObject panelHelp;
	public UIButton buttonEasy;
	public UILabel labelEasy;
	public UIButton buttonNormal;
	public UILabel labelNormal;
	public UIButton buttonHard;
	public UILabel labelHard;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Refreshes the difficulty buttons and labels; OnEnable is where the state can change between
	/// showings.
	/// </summary>
	private void CheckDifficulty()
	{
	}

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик кнопки Upgrade
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnUpgrade(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Обработчик кнопки Help
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnHelp(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Обработчик кнопки Easy
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnEasy(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Обработчик кнопки Normal
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnNormal(GameObject aGameObject)
	{
	}

	/// <summary>
	/// Обработчик кнопки Hard
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnHard(GameObject aGameObject)
	{
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	private void Awake()
	{
	}

	private void OnEnable()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
