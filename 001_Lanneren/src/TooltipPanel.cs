using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Панель тултипов о мобах. Кнопки тултипов размещаются по слотам,
/// по нажатию на кнопку показывается диалоговое окно.
/// Кнопки и диалоговые окна берутся из пулов.
/// </summary>
public class TooltipPanel : MonoSingleton<TooltipPanel>
{
	#region FIELDS

	// Расстояние между соседними слотами
	private const float SLOT_STEP = 80f;

	// Содержит ссылку на родителя для кнопок, чтобы отличать тултипы в иерархии
	public Transform buttonsParent;

	// Содержит ссылку на родителя для диалоговых окон, чтобы отличать диалоговые окна в иерархии
	public Transform dialogsParent;

	// Содержит число слотов для кнопок
	public int slotNumber;

	// Словарь ячеек для тултилов. Ключ - номер ячейки. Добавление и удаление тултипов производится на свои
	// определённые позиции.
	private Dictionary<int, TooltipButton> tooltipSlotsDictionary;

	// Очередь, представляющая кнопки с тултипами
	private Queue<TooltipButton> tooltipButtonQueue;

	// Пул, содержащий использованные кнопки тултипов ботов
	private Stack<MobTipButton> mobTipButtonPool;

	// Пул, содержащий использованные диалоговые окна ботов
	private Stack<MobTipDialog> mobTipDialogPool;

	// Типы мобов, уже показанные в этом уровне
	private List<MobTypes> shownMobTypes;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Static; goes through the singleton instance, so it works only while a TooltipPanel exists.
	/// </summary>
	public static void AddMobTip(MobTypes aMobType)
	{
		TooltipPanel _panel = Instance;
		if (_panel.shownMobTypes.Contains(aMobType))
		{
			return;
		}
		_panel.shownMobTypes.Add(aMobType);
		if (!Profile.Current.metMobs.Contains(aMobType))
		{
			Profile.Current.metMobs.Add(aMobType);
		}
		MobTipButton _button;
		if (_panel.mobTipButtonPool.Count > 0)
		{
			_button = _panel.mobTipButtonPool.Pop();
		}
		else
		{
			_button = NGUITools.AddChild(_panel.buttonsParent.gameObject, ResourcesManager.GetUIPrefab("MobTipButton")).GetComponent<MobTipButton>();
			_button.onClick += _panel.OnTooltipButtonClick;
		}
		_button.Init(aMobType);
		_panel.tooltipButtonQueue.Enqueue(_button);
		_panel.ShiftTooltipButtons();
	}

	public static void RemoveMobTipButton(MobTypes aMobType)
	{
		TooltipPanel _panel = Instance;
		foreach (KeyValuePair<int, TooltipButton> _pair in _panel.tooltipSlotsDictionary)
		{
			MobTipButton _button = (MobTipButton)_pair.Value;
			if (_button.MobType == aMobType)
			{
				_panel.tooltipSlotsDictionary.Remove(_pair.Key);
				_button.Hide();
				_panel.mobTipButtonPool.Push(_button);
				_panel.ShiftTooltipButtons();
				return;
			}
		}
	}

	/// <summary>
	/// Overrides the MonoSingleton init hook, where the pools and slot dictionary are set up.
	/// </summary>
	protected override void Init()
	{
		tooltipSlotsDictionary = new Dictionary<int, TooltipButton>();
		tooltipButtonQueue = new Queue<TooltipButton>();
		mobTipButtonPool = new Stack<MobTipButton>();
		mobTipDialogPool = new Stack<MobTipDialog>();
		shownMobTypes = new List<MobTypes>();
	}

	private void OnTooltipButtonClick(TooltipButton aButton)
	{
		MobTypes _mobType = ((MobTipButton)aButton).MobType;
		MobTipDialog _dialog;
		if (mobTipDialogPool.Count > 0)
		{
			_dialog = mobTipDialogPool.Pop();
		}
		else
		{
			_dialog = NGUITools.AddChild(dialogsParent.gameObject, ResourcesManager.GetUIPrefab("MobTipDialog")).GetComponent<MobTipDialog>();
			_dialog.onHide += OnTooltipDialogHide;
		}
		_dialog.Init(_mobType);
		_dialog.Show();
		RemoveMobTipButton(_mobType);
	}

	private void OnTooltipDialogHide(TooltipDialog aDialog)
	{
		mobTipDialogPool.Push((MobTipDialog)aDialog);
	}

	/// <summary>
	/// Moves buttons along the slots after one is removed; slotNumber limits the slot count.
	/// </summary>
	private void ShiftTooltipButtons()
	{
		int _free = 0;
		TooltipButton _button;
		for (int i = 0; i < slotNumber; ++i)
		{
			if (tooltipSlotsDictionary.TryGetValue(i, out _button))
			{
				if (i != _free)
				{
					tooltipSlotsDictionary.Remove(i);
					tooltipSlotsDictionary[_free] = _button;
					_button.MoveTo(new Vector3(0f, -_free * SLOT_STEP, 0f));
				}
				++_free;
			}
		}
		// Waiting buttons take the free slots
		for (; _free < slotNumber && tooltipButtonQueue.Count > 0; ++_free)
		{
			_button = tooltipButtonQueue.Dequeue();
			tooltipSlotsDictionary[_free] = _button;
			_button.ShowAt(new Vector3(0f, -_free * SLOT_STEP, 0f));
		}
	}

	#endregion METHODS
}
