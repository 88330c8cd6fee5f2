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

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Static; goes through the singleton instance, so it works only while a TooltipPanel exists.
	/// </summary>
	public static void AddMobTip(MobTypes aMobType)
	{
	}

	public static void RemoveMobTipButton(MobTypes aMobType)
	{
	}

	/// <summary>
	/// Overrides the MonoSingleton init hook, where the pools and slot dictionary are set up.
	/// </summary>
	protected override void Init()
	{
	}

	private void OnTooltipButtonClick(TooltipButton aButton)
	{
	}

	private void OnTooltipDialogHide(TooltipDialog aDialog)
	{
	}

	/// <summary>
	/// Moves buttons along the slots after one is removed; slotNumber limits the slot count.
	/// </summary>
	private void ShiftTooltipButtons()
	{
	}

	#endregion METHODS
}
