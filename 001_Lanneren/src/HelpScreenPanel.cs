using System.Collections.Generic;
using UnityEngine;

public class HelpScreenPanel : Internationalized
{
	#region FIELDS

	public UIImageButton buttonBack;
	public UIButton buttonSwitcher;
	public UILabel labelSwitcher;
	public UILabel labelTitle;
	public UILabel labelNoAttackers;

	public GameObject attackersOverlay;
	public GameObject towersOverlay;

	public HelpOverlayPanel overlayPanel;

	public UIGrid mobLabelsGrid;

	#endregion FIELDS

	#region PROPERTIES

	/// <summary>
	/// Which help page is shown; OnSwitcher toggles between the two.
	/// </summary>
	public enum Mode
	{
		 Attackers,
		 Towers
	}

	#endregion PROPERTIES

	/// <summary>
	/// NonSerialized keeps the profile out of Unity serialization; it is loaded at runtime.
	/// </summary>
	[System.NonSerialized]
	private Profile profile;

	private Mode mode;

	/// <summary>
	/// Labels made by GenerateMobLabels; labelNoAttackers covers the case where none are open.
	/// </summary>
	private List<HelpMobLabel> mobLabelsList;

	#region METHODS

	public override void UpdateText()
	{
	}

	#region OBJECT CALLBACKS

	private void OnBack(GameObject aGameObject)
	{
	}

	private void OnSwitcher(GameObject aGameObject)
	{
	}

	#endregion OBJECT CALLBACKS

	/// <summary>
	/// Сгенерировать подписи для ботов, открывшихся в победных уровнях
	/// </summary>
	private void GenerateMobLabels()
	{
	}

	private void OnEnable()
	{
	}

	protected override void Awake()
	{
	}

	#endregion METHODS
}
