/*
 * Row of the upgrade window whose setters write straight into its sprites and labels. IsLocked
 * shows the locked background and lock icon, and IsButtonLocked disables the upgrade button. The
 * star sprite name is rebuilt from the availability flag and the level whenever either one
 * changes, so both setters give the same name.
 */
using UnityEngine;

/// <summary>
/// Компонент лэйбла улучшения
/// </summary>
public class UpgradeLabel : MonoBehaviour
{
	#region FIELDS

	public UISprite backgroundLocked;

	public UISprite lockIcon;

	public UISprite grayStar;
	
	// Ссылка на лейбл с ценой для покупки следующего уровня
	public UILabel labelCost;

	// Ссылка на лейбл с описанием действия улучшения
	public UILabel labelDescription;
	
	public UIButton buttonUpgrade;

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
			backgroundLocked.enabled = lockIcon.enabled = isLocked = value;
		}
		
		#endregion setter
	}

	public bool IsButtonLocked
	{
		#region setter

		set
		{
			// The assignment yields the new flag, so the button is enabled exactly when the row is
			// not button-locked.
			buttonUpgrade.isEnabled = !(isButtonLocked = value);
		}

		#endregion setter
	}

	public bool IsAvailable
	{
		#region setter

		set
		{
			isAvailable = value;
			// For example, available at level 2 gives "star_gold2" and unavailable gives
			// "star_gray2", so a sprite with that name has to exist.
			grayStar.spriteName = (isAvailable ? "star_gold" : "star_gray") + level;
		}

		#endregion setter
	}

	public int Level
	{
		#region setter

		set
		{
			level = value;
			grayStar.spriteName = (isAvailable ? "star_gold" : "star_gray") + level;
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
			labelCost.text = (cost = value).ToString();
		}

		#endregion setter
	}

	public string Description
	{
		#region setter

		set
		{
			labelDescription.text = value;
		}

		#endregion setter
	}

	#endregion PROPERTIES
}
