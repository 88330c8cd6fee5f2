using UnityEngine;

/// <summary>
/// Компонент лэйбла улучшения
/// </summary>
public class UpgradeLabel : MonoBehaviour
{
	#region FIELDS

	/// <summary>
	/// isLocked and isButtonLocked are separate: the whole label can be locked, or only its
	/// buttonUpgrade.
	/// </summary>
	public UISprite backgroundLocked;

	public UISprite lockIcon;

	public UISprite grayStar;
	
	// Ссылка на лейбл с ценой для покупки следующего уровня
	public UILabel labelCost;

	// Ссылка на лейбл с описанием действия улучшения
	public UILabel labelDescription;
	
	public UIButton buttonUpgrade;

	/// <summary>
	/// Backing fields for write-only setters; the visuals are updated when a value is set.
	/// </summary>
	private int cost;

	private bool isLocked;

	private bool isButtonLocked;

	private bool isAvailable;

	private int level;

	#endregion FIELDS

	#region PROPERTIES

	public bool IsLocked
	{
		#region setter

		set
		{
		}
		
		#endregion setter
	}

	public bool IsButtonLocked
	{
		#region setter

		set
		{
			
		}

		#endregion setter
	}

	public bool IsAvailable
	{
		#region setter

		set
		{
		}

		#endregion setter
	}

	/// <summary>
	/// Write-only level; grayStar relates to the level display.
	/// </summary>
	public int Level
	{
		#region setter

		set
		{
		}

		#endregion setter
	}

	/// <summary>
	/// Цена уровня
	/// </summary>
	public int Cost
	{
		#region setter

		set
		{
		}

		#endregion setter
	}

	public string Description
	{
		#region setter

		set
		{
		}

		#endregion setter
	}

	#endregion PROPERTIES
}
