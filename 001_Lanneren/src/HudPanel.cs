/*
 * The in-level HUD. Each Update polls gold, health, wave count and survival time from their
 * managers, and rewrites a label only when its value has changed. The pause, speed, wave and
 * options buttons are wired in Awake. The current pause and speed states are set from outside
 * through IsGamePaused and IsAccelerated, and the buttons ask TimeController for the opposite
 * state. The wave button appears when the wave controller has a next wave, and stays hidden after
 * a click while IsWaveButtonHidden is true.
 */
using System;
using System.Text;
using UnityEngine;

public class HudPanel : LocalizedPanel
{
    public UILabel labelGold;
    public UILabel labelHealth;
    public UILabel labelWaves;
    public UILabel labelTimer;
    public GameObject timerFrame;

    public UIImageButton buttonOptions;
    public UIImageButton buttonPause;
    public UIImageButton buttonPlay;
    public UIImageButton buttonSpeedUp;
	public UIImageButton buttonSlowDown;
    public UIImageButton buttonWave;
    public UIPanel optionsPanel;
    public UISprite spriteWaveCooldown;

    /// <summary>
    /// These are the last values shown, compared each frame to avoid rewriting labels.
    /// </summary>
    int gold;
    int health;
    int spawnedWaves;

    int survivalTimeLeft;

    bool isWaveButtonShown = false;
    bool isWaveButtonHidden = false;
    bool isPaused = false;
    bool isAccelerated = false;
	
	#region Public methods

    public HudPanel()
    {
    }

    public bool IsAccelerated
    {
        set
        {
            isAccelerated = value;
            // Exactly one of the speed-up and slow-down buttons is active.
            buttonSpeedUp.gameObject.SetActiveRecursively(!value);
            buttonSlowDown.gameObject.SetActiveRecursively(value);
        }
    }

    public bool IsGamePaused
    {
        set { isPaused = value; }
    }

    public bool IsWaveButtonHidden
    {
        set { isWaveButtonHidden = value; }
    }

    public void Pause(bool isPause, bool isScreenBlocked = true, bool isButtonSwitched = true)
    {
        // This only swaps the pause and play buttons; it does not stop time.
        if (isButtonSwitched)
        {
            buttonPause.gameObject.SetActiveRecursively(!isPause);
            buttonPlay.gameObject.SetActiveRecursively(isPause);
        }
    }

    protected override void Update()
    {
        base.Update();

        int newGold = BankManager.Instance.Gold;
        int newHealth = DefenceManager.Instance.Health;
        int newSpawnedWaves = SpawnManager.Instance.CurrentWave;
        // The time is rounded up; for example, 59.2 s left counts as 60 and shows "01:00".
        int newSurvivalTimeLeft = Mathf.CeilToInt(SurvivalModeManager.Instance.TimeLeft);

        if (gold != newGold)
        {
            gold = newGold;
            labelGold.text = NumberFormatter.Format(gold);
        }

        if (health != newHealth)
        {
            health = newHealth;
            labelHealth.text = NumberFormatter.Format(health);
        }

        if (spawnedWaves != newSpawnedWaves)
        {
            spawnedWaves = newSpawnedWaves;
            labelWaves.text = String.Format("WAVES {0}", NumberFormatter.Format(spawnedWaves));
        }

        if (survivalTimeLeft != newSurvivalTimeLeft)
        {
            survivalTimeLeft = newSurvivalTimeLeft;

            StringBuilder time = new StringBuilder();
            int minutes = 0;
            int seconds = survivalTimeLeft;

            // The seconds are split into minutes; for example, 125 becomes 2 minutes and 5
            // seconds, shown as "02:05".
            while (seconds >= 60)
            {
                minutes++;
                seconds -= 60;
            }

            // Minutes and seconds are padded to two digits; 100 minutes or more shows three
            // digits.
            if (minutes < 10)
            {
                time.Append(String.Format("0{0}", minutes));
            }
            else
            {
                time.Append(minutes);
            }

            time.Append(":");

            if (seconds < 10)
            {
                time.Append(String.Format("0{0}", seconds));
            }
            else
            {
                time.Append(seconds);
            }

            labelTimer.text = time.ToString();
        }

        // The wave button and its cooldown show while the next wave can be called early.
        if (!isWaveButtonShown && !isWaveButtonHidden && GlobalManager.currentLevelController.waveController.HasNextWave)
        {
            // The flag makes this activation happen only once per showing.
            isWaveButtonShown = true;
            buttonWave.gameObject.SetActiveRecursively(true);
            spriteWaveCooldown.gameObject.SetActiveRecursively(true);
        }

        if (isWaveButtonShown && isWaveButtonHidden   &&
            buttonWave.gameObject.active == true)   // Тут мы ошибка при закрытии книги заклинаний, для uiButton после  level - lose. Пришло вот такое значение curColor = 255. Поэтому сравниваю здесь.
        {
            // The button object is deactivated only after its colour alpha has reached 0.
            if (buttonWave.curColor.a <= 0)
            {
                buttonWave.gameObject.active = false;
            }
        }
    }
    #endregion

    #region Unity methods

    protected override void Awake()
    {
        base.Awake();

        // Reading gold here means Start shows it and the first Update sees no change.
        gold = BankManager.Instance.Gold;

        // As the buttons' messages in the scene.
        UIEventListener.Get(buttonPause.gameObject).onClick += aButton => OnPause();
        UIEventListener.Get(buttonPlay.gameObject).onClick += aButton => OnPause();
        UIEventListener.Get(buttonSpeedUp.gameObject).onClick += aButton => OnSpeed();
        UIEventListener.Get(buttonSlowDown.gameObject).onClick += aButton => OnSpeed();
        UIEventListener.Get(buttonWave.gameObject).onClick += aButton => OnWave();
        UIEventListener.Get(buttonOptions.gameObject).onClick += aButton => OnOptions();
    }

	void Start()
    {
        labelGold.text = NumberFormatter.Format(gold);
        // The timer frame is shown only in survival levels.
        timerFrame.SetActiveRecursively(GlobalManager.currentLocation.winController.survival);
    }

    void OnOptions()
    {
        Pause(true);
        // The HUD and the game clock are paused before the pause scene is loaded on top;
        // OptionsPanel undoes both on resume.
        TimeController.Instance.Pause(true);

        Application.LoadLevelAdditive("PauseScene");
    }

	void OnPause()
	{
        // Switches the pause state using the flag set from outside through IsGamePaused.
        Pause(!isPaused);

        // isPaused is read again here, before anything outside updates it, so both calls request
        // the same new state.
        TimeController.Instance.Pause(!isPaused);
    }

	void OnSpeed()
   	{		
		// The state flips only when something outside sets IsAccelerated, which also swaps the two
		// buttons.
		TimeController.Instance.Speed(!isAccelerated);
    }

    void OnWave()
    {
        // The next wave is spawned now, and the flags keep the button hidden afterwards.
        SpawnManager.Instance.Spawn();

        isWaveButtonShown = false;
        isWaveButtonHidden = true;
        
        buttonWave.gameObject.SetActiveRecursively(false);
        spriteWaveCooldown.gameObject.SetActiveRecursively(false);
    }
    
    #endregion
}
