/*
 * Help screen that switches between an attackers page and a towers page. Each time it is enabled,
 * it rebuilds one HelpMobLabel for every mob in the current profile's metMobs list, shows a notice
 * when that list is empty, and opens on the attackers page. The switch button flips the mode,
 * toggles the two overlays and relocalizes the texts.
 */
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

	public enum Mode
	{
		 Attackers,
		 Towers
	}

	#endregion PROPERTIES

	[System.NonSerialized]
	private Profile profile;

	private Mode mode;

	private List<HelpMobLabel> mobLabelsList;

	#region METHODS

	public override void UpdateText()
	{
		labelTitle.text = LocalizationController.Instance.GetString("Menu", mode.ToString());
		// The switcher caption names the other mode: in Attackers mode it reads the Towers string,
		// and the reverse.
		labelSwitcher.text = LocalizationController.Instance.GetString("Menu", (mode == Mode.Attackers ? Mode.Towers : Mode.Attackers).ToString());
		labelNoAttackers.text = LocalizationController.Instance.GetString("Menu", "NoAttackers");
	}

	#region OBJECT CALLBACKS

	private void OnBack(GameObject aGameObject)
	{
		gameObject.active = false;
	}

	private void OnSwitcher(GameObject aGameObject)
	{
		mode = mode == Mode.Attackers ? Mode.Towers : Mode.Attackers;
		attackersOverlay.active = mode == Mode.Attackers;
		towersOverlay.active = mode == Mode.Towers;
		UpdateText();
	}

	#endregion OBJECT CALLBACKS

	/// <summary>
	/// Сгенерировать подписи для ботов, открывшихся в победных уровнях
	/// </summary>
	private void GenerateMobLabels()
	{
		// Labels from the previous opening are destroyed, so changes to metMobs since then show up
		// and labels do not pile up in the grid.
		foreach (HelpMobLabel _label in mobLabelsList)
		{
			Destroy(_label.gameObject);
		}
		mobLabelsList.Clear();
		foreach (MobTypes _mobType in profile.metMobs)
		{
			HelpMobLabel _label = NGUITools.AddChild(mobLabelsGrid.gameObject, ResourcesManager.GetUIPrefab("HelpMobLabel")).GetComponent<HelpMobLabel>();
			_label.Init(_mobType, overlayPanel);
			mobLabelsList.Add(_label);
		}
		labelNoAttackers.enabled = mobLabelsList.Count == 0;
		mobLabelsGrid.Reposition();
	}

	/// <summary>
	/// Opens on the attackers page of the current profile.
	/// </summary>
	private void OnEnable()
	{
		profile = Profile.Current;
		GenerateMobLabels();
		// Set to Towers so that the OnSwitcher call below flips it to Attackers and syncs the
		// overlays and texts.
		mode = Mode.Towers;
		OnSwitcher(null);
	}

	protected override void Awake()
	{
		base.Awake();

		// Created in Awake, which runs before the first OnEnable, because GenerateMobLabels
		// iterates this list.
		mobLabelsList = new List<HelpMobLabel>();
		UIEventListener.Get(buttonBack.gameObject).onClick += OnBack;
		UIEventListener.Get(buttonSwitcher.gameObject).onClick += OnSwitcher;
	}

	#endregion METHODS
}
