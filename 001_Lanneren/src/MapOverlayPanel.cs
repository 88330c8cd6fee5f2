using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Компонент панели Level Selection Screen, доступный в кнопке Sublevel в MainMenu
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class MapOverlayPanel : Internationalized
{
	#region FIELDS

	// Префаб кнопки уровня для панели мира
	private static readonly string WORLD_BUTTON_PREFAB = "Prefabs/UI/MapOverlayButton";

	// Кнопк выхода на главный экран
	public GameObject buttonClose;
	
	// Материал для элементов отдельных областей
	public Material worldMapMaterial;

	// Панель кнопок уровней для леса
	public UIPanel forestButtonsPanel;
	// Текстура для леса
	public Texture forestMapTexture;
	
	// Панель кнопок уровней для болот
	public UIPanel swampButtonsPanel;
	// Текстура для болот
	public Texture swampMapTexture;
	
	// Панель кнопок уровней для ледников
	public UIPanel icyMountainsButtonsPanel;
	// Текстура для ледников
	public Texture icyMountainsMapTexture;

	// Панель кнопок уровней для вулканов
	public UIPanel volcanicAreaButtonsPanel;
	// Текстура для вулканов
	public Texture volcanicAreaMapTexture;

	// Панель кнопок уровней для мира
	public UIPanel worldButtonsPanel;
	/// <summary>
	/// The world view scrolls through the draggable panel; its buttons sit in worldButtonsGrid.
	/// </summary>
	public UIDraggablePanel worldButtonsDragablePanel;
	public UIGrid worldButtonsGrid;
	
	// Тип региона
	private RegionTypes regionType;
	
	/// <summary>
	/// RequireComponent makes sure this panel exists.
	/// </summary>
	private UIPanel panel;
	
	// Флаг, определяющий одно-разовое создание панели
	private bool isWorldButtonsCreated;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Показать кнопки уровней соответствующей текстуры
	/// </summary>
	/// <param name="aRegionType">Тип региона</param>
	public void Show(RegionTypes aRegionType)
	{
		regionType = aRegionType;
		ShowButtons(new UIPanel[] { forestButtonsPanel, swampButtonsPanel, icyMountainsButtonsPanel, volcanicAreaButtonsPanel }[(int)regionType]);
		worldMapMaterial.mainTexture = new Texture[] { forestMapTexture, swampMapTexture, icyMountainsMapTexture, volcanicAreaMapTexture }[(int)regionType];
	}
	
	/// <summary>
	/// Отображение панели выбора уровней
	/// </summary>
	public void ShowAllLevels()
	{
		if (!isWorldButtonsCreated)
		{
			CreateWorldButtons();
		}
		ShowButtons(worldButtonsPanel);
		worldButtonsDragablePanel.ResetPosition();
	}

	/// <summary>
	/// Показать панель с одной панелью кнопок
	/// </summary>
	private void ShowButtons(UIPanel aButtonsPanel)
	{
		gameObject.active = true;
		panel.alpha = 1f;
		foreach (UIPanel _buttonsPanel in new UIPanel[] { forestButtonsPanel, swampButtonsPanel, icyMountainsButtonsPanel, volcanicAreaButtonsPanel, worldButtonsPanel })
		{
			_buttonsPanel.gameObject.active = _buttonsPanel == aButtonsPanel;
		}
	}

	/// <summary>
	/// Вызывается по нажатию кнопки выхода из Overlay - закрывает журнал
	/// </summary>
	/// <param name="aGameObject">ссылка на компонент кнопки</param>
	private void OnClose(GameObject aGameObject)
	{
		FindObjectOfType<MainScreenPanel>().ShowLevelSelectionScreen(false);
	}		

	/// <summary>
	/// Создать слот кнопки для перехода к соответствующему уровню
	/// </summary>
	private void CreateWorldButtons()
	{
		GameObject _prefab = (GameObject)Resources.Load(WORLD_BUTTON_PREFAB);
		int _levelNumber = 0;
		foreach (List<string> _levelNames in RegionManager.regionsDictionary.Values)
		{
			for (int i = 0; i < _levelNames.Count; i++)
			{
				GameObject _button = NGUITools.AddChild(worldButtonsGrid.gameObject, _prefab);
				_button.GetComponent<MapOverlayButton>().levelNumber = ++_levelNumber;
				_button.GetComponent<UIDragPanelContents>().draggablePanel = worldButtonsDragablePanel;
			}
		}
		worldButtonsGrid.Reposition();
		isWorldButtonsCreated = true;
	}

	#region UNITY CALLBACKS

	/// <summary>
	/// Internationalized override; Awake runs before Show.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		panel = GetComponent<UIPanel>();
		UIEventListener.Get(buttonClose).onClick += OnClose;
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
