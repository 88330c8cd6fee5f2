/// <summary>
/// Компонент панели описания объекта во вкладке "Помощь"
/// </summary>
public class HelpObjectInfo : ObjectInfoPanel
{
	#region METHODS

	/// <summary>
	/// Инициализация панели
	/// </summary>
	/// <param name="aTowerType">тип башни</param>
	public void Init(TowerTypes aTowerType)
	{
	}

	/// <summary>
	/// Инициализация панели
	/// </summary>
	/// <param name="aMobType">тип моба</param>
	public void Init(MobTypes aMobType)
	{
	}

	#endregion METHODS
}
