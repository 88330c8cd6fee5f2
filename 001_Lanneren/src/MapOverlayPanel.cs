using UnityEngine;

/// <summary>
/// Компонент панели Level Selection Screen, доступный в кнопке Sublevel в MainMenu
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class MapOverlayPanel : Internationalized
{
	#region FIELDS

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
	}
	
	/// <summary>
	/// Отображение панели выбора уровней
	/// </summary>
	public void ShowAllLevels()
	{
	}

	/// <summary>
	/// Вызывается по нажатию кнопки выхода из Overlay - закрывает журнал
	/// </summary>
	/// <param name="aGameObject">ссылка на компонент кнопки</param>
	private void OnClose(GameObject aGameObject)
	{
	}		

	/// <summary>
	/// Создать слот кнопки для перехода к соответствующему уровню
	/// </summary>
	private void CreateWorldButtons()
	{
	}

	#region UNITY CALLBACKS

	/// <summary>
	/// Internationalized override; Awake runs before Show.
	/// </summary>
	protected override void Awake()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
