using UnityEngine;

/// <summary>
/// Компонент для кнопки умения
/// </summary>
public class SkillButton : MonoBehaviour
{
	#region DELEGATES AND EVENTS

	/// <summary>
	/// Signature of onPressDown; the pressed button passes itself so one handler can serve every
	/// skill button.
	/// </summary>
	public delegate void ThisDelegate(SkillButton aSkillButton);

	#endregion DELEGATES AND EVENTS

	#region FIELDS
	
	// Тип умения
	public SkillTypes skillType;
	
	// Ссылка на спрайт готовности умения к применению
	public UISprite spriteReady;

	// Ссылка на спрайт перезарядки умения
	public UISprite spriteRecovery;
	
	// Ссылка на спрайт подсветки умения
	public UISprite spriteHighlight;
	
	// Ссылка на спрайт затмения умения
	public UISprite spriteLight;
	
	// Продолжительность затмения умения
	public float lightingTime;
	
	// Делегат, выполняющийся при нажатии кнопки
	public ThisDelegate onPressDown;

	// Длительность перезарядки умения
	private float cooldown;

	// Время до окончания перезарядки умения
	private float recoveringTime;

	// Время начала затмения
	private float lightingStartTime;

	// флаг активности панели
	private bool isActive;

	// Флаг готовности умения к применению
	private bool isAvailable;

	// Флаг состояния перезарядки умения 
	private bool isRecovering;

	// Флаг состояния затмения умения
	private bool isLighting;

	#endregion FIELDS

	#region PROPERTIES

	/// <summary>
	/// Свойство активна ли кнопка
	/// </summary>
	public bool IsActive
	{
		#region setter

		// Write-only: the active state can be set from outside but not read.
		set
		{
			isActive = value;
		}

		#endregion setter
	}

	/// <summary>
	/// Свойство длительности перезарядки умения
	/// </summary>
	public float Cooldown
	{
		// Write-only: sets the recovery length that the private cooldown field keeps and starts the recovery.
		set
		{
			cooldown = value;
			recoveringTime = value;
			isRecovering = true;
		}
	}

	#endregion PROPERTIES

	#region METHODS
	
	/// <summary>
	/// Обработчик нажатия кнопы умения
	/// </summary>
	/// <param name="isDown">флаг нажатия кнопки</param>
	private void OnPressButton(bool isDown)
	{
		if (isDown && !isAvailable)
		{
			return;
		}
		spriteHighlight.enabled = isDown;
		if (isDown)
		{
			onPressDown(this);
		}
	}

	/// <summary>
	/// Обработчик готовности кнопы умения к применению
	/// </summary>
	private void CheckAvailability()
	{
		isAvailable = isActive && !isRecovering;
		spriteReady.enabled = isAvailable;
	}

	#region STATES

	/// <summary>
	/// Состояние перезарядки умения
	/// </summary>
	private void Recovering()
	{
		recoveringTime -= Time.deltaTime;
		spriteRecovery.fillAmount = recoveringTime / cooldown;
		if (recoveringTime <= 0f)
		{
			isRecovering = false;
			isLighting = true;
			lightingStartTime = Time.time;
		}
	}

	/// <summary>
	/// Состояние затмения умения
	/// </summary>
	private void Lighting()
	{
		float _progress = (Time.time - lightingStartTime) / lightingTime;
		spriteLight.alpha = 1f - _progress;
		isLighting = _progress < 1f;
	}

	#endregion STATES

	#region UNITY

	// Метод инициализации
	private void Awake()
	{
		isActive = true;
		spriteHighlight.enabled = false;
		UIEventListener.Get(gameObject).onPress += (aButton, isDown) => OnPressButton(isDown);
	}

	// Метод обработки анимации и логики кнопки умения
	private void Update()
	{
		if (isRecovering)
		{
			Recovering();
		}
		if (isLighting)
		{
			Lighting();
		}
		CheckAvailability();
		spriteRecovery.enabled = isRecovering;
		spriteLight.enabled = isLighting;
	}

	#endregion UNITY

	#endregion METHODS
}
