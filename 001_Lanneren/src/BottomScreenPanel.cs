/*
 * Menu strip whose Upgrade and Help buttons open their panels, and whose three difficulty buttons
 * write the chosen difficulty into Profile.Current and save it. Awake subscribes the click
 * handlers through UIEventListener. OnEnable and every selection refresh the difficulty buttons
 * from the profile, so Profile.Current must be set before this panel is enabled.
 */
using UnityEngine;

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
	/// The current difficulty's button is disabled and its label shown, while the other two buttons
	/// are enabled with their labels hidden. For example, Normal leaves Easy and Hard clickable and
	/// only labelNormal visible.
	/// </summary>
	private void CheckDifficulty()
	{
		DifficultyTypes _difficulty = Profile.Current.difficulty;
		buttonEasy.isEnabled = _difficulty != DifficultyTypes.Easy;
		labelEasy.enabled = _difficulty == DifficultyTypes.Easy;
		buttonNormal.isEnabled = _difficulty != DifficultyTypes.Normal;
		labelNormal.enabled = _difficulty == DifficultyTypes.Normal;
		buttonHard.isEnabled = _difficulty != DifficultyTypes.Hard;
		labelHard.enabled = _difficulty == DifficultyTypes.Hard;
	}

	/// <summary>
	/// Выбрать сложность и сохранить её в профиле
	/// </summary>
	private void SetDifficulty(DifficultyTypes aDifficultyType)
	{
		Profile.Current.difficulty = aDifficultyType;
		// Each selection is written to storage at once, not when the screen is left.
		Profile.Current.Save();
		CheckDifficulty();
	}

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик кнопки Upgrade
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnUpgrade(GameObject aGameObject)
	{
		panelUpgrade.active = true;
	}

	/// <summary>
	/// Обработчик кнопки Help
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnHelp(GameObject aGameObject)
	{
		panelHelp.active = true;
		// Alpha is reset to 1 because the help panel can be left faded out;
		// MainScreenPanel.HidePanels sets panel alphas to 0.
		panelHelp.GetComponent<UIPanel>().alpha = 1f;
	}

	/// <summary>
	/// Обработчик кнопки Easy
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnEasy(GameObject aGameObject)
	{
		SetDifficulty(DifficultyTypes.Easy);
	}

	/// <summary>
	/// Обработчик кнопки Normal
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnNormal(GameObject aGameObject)
	{
		SetDifficulty(DifficultyTypes.Normal);
	}

	/// <summary>
	/// Обработчик кнопки Hard
	/// </summary>
	/// <param name="aGameObject">кнопка</param>
	private void OnHard(GameObject aGameObject)
	{
		SetDifficulty(DifficultyTypes.Hard);
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	private void Awake()
	{
		UIEventListener.Get(buttonUpgrade.gameObject).onClick += OnUpgrade;
		UIEventListener.Get(buttonHelp.gameObject).onClick += OnHelp;
		UIEventListener.Get(buttonEasy.gameObject).onClick += OnEasy;
		UIEventListener.Get(buttonNormal.gameObject).onClick += OnNormal;
		UIEventListener.Get(buttonHard.gameObject).onClick += OnHard;
	}

	private void OnEnable()
	{
		CheckDifficulty();
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
