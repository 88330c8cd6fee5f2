/*
 * Holds the level screen's UI panels, plus a static instance through which static calls show the
 * lose and win panels; Start hides both.
 */
using UnityEngine;

/// <summary>
/// Корневой класс, отображающий игровой экран
/// </summary>
public class LevelScreen : MonoBehaviour
{
    public static void ShowLosePanel()
    {
        LevelScreen.instance.losePanel.gameObject.active = true;
    }

    public static void ShowWinPanel(int aLifePoints, int aStarNumber)
    {
        LevelScreen.instance.winPanel.gameObject.active = true;
        LevelScreen.instance.winPanel.Show(aLifePoints, aStarNumber);
    }

#region Public vars

    public UIRoot uiRoot;
    public BuildingMenuPanel buildinMenuPanel;
    public SkillsPanel skillsPanel;
    public LosePanel losePanel;
    public WinPanel winPanel;
    public HudPanel hudPanel;
    public PausePanel pausePanel;

#endregion

#region Private vars

    private static LevelScreen instance;

    private float width;                        // Ширина UI-сцены
    private float height;                       // Высота UI-сцены

#endregion

#region Unity methods

	void Awake()
	{
		// The instance is set here and cleared in OnDestroy; the static Show methods use it.
		LevelScreen.instance = this;

        int activeHeight = uiRoot.activeHeight;
		// This gives the UI width at the active height. For example, 640 on a 1024×768 screen
		// gives 640·1024/768 = 853 in integer arithmetic.
		width = Mathf.Floor(activeHeight * Screen.width / Screen.height);
        height = activeHeight;
	}

	void OnDestroy()
	{
        instance = null;
	}

	void Start ()
	{
		losePanel.gameObject.active = false;
		winPanel.gameObject.active = false;
	}

#endregion
}
