using UnityEngine;

/// <summary>
/// Компонент элемента панели описания объекта, представляющий собой пункт-параграф характеристик с заголовками
/// </summary>
public class Paragraf : CachedMonoBehaviour
{
	#region FIELDS
	
	public UILabel labelTitle;
	public UILabel labelLeftColumn;
	public UILabel labelRightColumn;
	public UILabel labelCentralColumn;
	
	/// <summary>
	/// Printed size cached by CalculatePrintedSize; isChanged marks it as stale after an edit.
	/// </summary>
	private float height;
	private float width;

	private bool isChanged;

	#endregion FIELDS

	#region PROPERTIES

	/// <summary>
	/// Write-only title setter.
	/// </summary>
	public string Title
	{
		#region setter

		set
		{
			labelTitle.text = value;
		}

		#endregion setter
	}

	#endregion PROPERTIES
	
	#region METHODS

	/// <summary>
	/// Добавить пункт в одну колонку
	/// </summary>
	/// <param name="aCentralColumnText">текст</param>
	public void AddRecord(string aCentralColumnText)
	{
		labelCentralColumn.text = aCentralColumnText;
	}

	/// <summary>
	/// Добавить пункт в две колонки
	/// </summary>
	/// <param name="aLeftColumnText">текст левой колонки</param>
	/// <param name="aRightColumnText">текст правой колонки</param>
	public void AddRecord(string aLeftColumnText, string aRightColumnText)
	{
		labelLeftColumn.text = aLeftColumnText;
		labelRightColumn.text = aRightColumnText;
	}

	/// <summary>
	/// Очистить панель
	/// </summary>
	public void Clear()
	{
		labelTitle.text = labelLeftColumn.text = labelRightColumn.text = labelCentralColumn.text = string.Empty;
	}

	/// <summary>
	/// Расчёт размеров
	/// </summary>
	private void CalculatePrintedSize()
	{
	}

	#endregion METHODS
}
