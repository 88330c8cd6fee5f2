/*
 * Runs the circular building menu for a touched construction. Show closes any open menu, places a
 * touch marker and starts zooming the camera in. Update waits delayBeforeShown in real time, then
 * ShowPanel moves the overlay over the object, lays out the buttons and, for a tower, draws its
 * range. Hide clears all of this, starts the zoom-out and, if the panel had been shown, sends a
 * closing PopupWindowEvent. Build buttons are pooled between menus; the sell, seal and resource
 * buttons are each made once and reused. Buttons reach the panel through the static Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BuildingMenuPanel : MonoBehaviour
{
    /// <summary>
    /// AddButton loads the UI prefab named after each value, for example "SellButton".
    /// </summary>
    public enum ElementTypes
    {
        BuildButton,
        SellButton,
        SealButton,
        ResourceButton
    }

    #region Public vars

    public BuildingMenuInfo info;
    public UILabel label;
    public GameObject overlay;
    public GameObject overlayBackground;
    public Transform buttonsParent;
    public float minZoomSize;
    public float zoomingTime;
    public float buttonsCircleStartAngle;
    public float buttonsUpdateInterval;
    public float delayBeforeShown;
    public float stopDelayDistance;
    public GameObject touchMarker;
    public AudioClip onBuildSound;
    public float onBuildSoundVolume;
    public AudioClip onUpgradeSound;
    public float onUpgradeSoundVolume;
    public AudioClip onSellSound;
    public float onSellSoundVolume;
    public AudioClip onSealSound;
    public float onSealSoundVolume;
    public AudioClip onOccupySound;
    public float onOccupySoundVolume;

    #endregion

    #region Private vars

    /// <summary>
    /// Half the overlay background's width, set in Start; the buttons sit on a circle of this
    /// radius.
    /// </summary>
    private float buttonsCircleRadius;
    private GameObject hoveredObject;
    private bool isShown;
    /// <summary>
    /// The object the menu is open for, or null while the menu is hidden; the radius indicators are
    /// placed at its position.
    /// </summary>
    private InteractiveObject currentInteractiveObject;
    /// <summary>
    /// The build buttons shown now; HideButtons moves them all to buildButtonsPool for the next
    /// menu.
    /// </summary>
    private List<BuildButton> buildButtonsList;
    private Stack<BuildButton> buildButtonsPool;
    private SellButton sellButton;
    private SealButton sealButton;
    private ResourceButton resourceButton;
    private TowerRange currentRadiusIndicator;
    private TowerRange extendedRadiusIndicator;
    private TowerMarker towerMarker;
    private bool isZoomed;
    private bool isZoomingIn;
    private bool isZoomingOut;
    /// <summary>
    /// The camera's orthographic size in Start, which is where the zoom-out stops.
    /// </summary>
    private float maxZoomSize;
    private BaseTower lastBuiltTower;
    /// <summary>
    /// While set, Update calls DelayBegin, which compares the real time against startDelayTime.
    /// </summary>
    private bool isDelayBegin;
    private float startDelayTime;

    #endregion

    #region Public methods

    public BaseTower LastBuiltTower
    {
        set { lastBuiltTower = value; }
    }

    /// <summary>
    /// Set in Awake.
    /// </summary>
    public static BuildingMenuPanel Instance { get; private set; }

    public InteractiveObject CurrentInteractiveObject
    {
        get { return currentInteractiveObject; }
    }

    /// <summary>
    /// Marks the touch at once; the menu opens after delayBeforeShown.
    /// </summary>
    public void Show(InteractiveObject anInteractiveObject)
    {
        // Hide runs first, so a menu already open for another object is closed and its build
        // buttons go back to the pool.
        Hide();
        currentInteractiveObject = anInteractiveObject;
        isDelayBegin = true;
        startDelayTime = Time.realtimeSinceStartup;
        UpdateTouchMarkerPosition();
        touchMarker.active = true;
        // Zooming in starts together with the delay. Update runs only one of the two zoom
        // directions per frame, and zooming in wins.
        isZoomingIn = true;
        isZoomingOut = false;
    }

    public void Hide()
    {
        isDelayBegin = false;
        touchMarker.active = false;
        overlay.active = false;
        HideButtons();
        HideInfo();
        HideCurrentRadius();
        HideExtendedRadius();
        currentInteractiveObject = null;
        // The zoom-out starts only if the camera was zooming in or already zoomed.
        if (isZoomed || isZoomingIn)
        {
            isZoomed = isZoomingIn = false;
            isZoomingOut = true;
        }
        // A Hide during the delay, before ShowPanel has run, sends no closing event.
        if (isShown)
        {
            isShown = false;
            GameEventManager.Notify(new PopupWindowEvent(PopupWindowEvent.WindowTypes.BuildingMenu, false));
        }
    }

    public void ShowCurrentRadius()
    {
        // The current object is cast to BaseTower; ShowPanel calls this only when its
        // ConstructionType is Tower.
        currentRadiusIndicator = (TowerRange)PoolManager.Spawn(GameHelperTypes.TowerRange);
        currentRadiusIndicator.Init(currentInteractiveObject.transform.position, ((BaseTower)currentInteractiveObject).Attributes.attackRange, false);
    }

    public void ShowExtendedRadius(float aRadius)
    {
        // The old indicator is returned first, so moving from one button to another leaves only
        // one extended circle.
        HideExtendedRadius();
        extendedRadiusIndicator = (TowerRange)PoolManager.Spawn(GameHelperTypes.TowerRange);
        extendedRadiusIndicator.Init(currentInteractiveObject.transform.position, aRadius, true);
    }

    public void HideCurrentRadius()
    {
        // The null checks let Hide run any number of times.
        if (currentRadiusIndicator != null)
        {
            currentRadiusIndicator.Hide();
            currentRadiusIndicator = null;
        }
    }

    public void HideExtendedRadius()
    {
        if (extendedRadiusIndicator != null)
        {
            extendedRadiusIndicator.Hide();
            extendedRadiusIndicator = null;
        }
    }

    public void ShowInfo(TowerTypes aTowerType)
    {
        info.Show(aTowerType);
    }

    public void ShowInfo(String aText)
    {
        info.Show(aText);
    }

    public void HideInfo()
    {
        info.Hide();
    }

    #endregion

    #region Private methods

    private void ShowPanel()
    {
        isShown = true;
        // The marker gives way to the full menu.
        touchMarker.active = false;
        CorrectOverlayPosition(currentInteractiveObject.gameObject);
        overlay.active = true;
        ShowButtons();
        if (currentInteractiveObject.ConstructionType == ConstructionTypes.Tower)
        {
            ShowCurrentRadius();
        }
        // The closing counterpart of this event is sent by Hide.
        GameEventManager.Notify(new PopupWindowEvent(PopupWindowEvent.WindowTypes.BuildingMenu, true));
    }

    /// <summary>
    /// Evenly round the circle: a site offers the tree's roots, a tower its sale and its branches.
    /// </summary>
    private void ShowButtons()
    {
        List<TowerNode> _nodeList = new List<TowerNode>();
        BaseTower _tower = currentInteractiveObject as BaseTower;
        switch (currentInteractiveObject.ConstructionType)
        {
            case ConstructionTypes.ConstructionSite:
                _nodeList = TowerTree.Default.rootList;
                break;
            case ConstructionTypes.Tower:
                _nodeList = TowerTree.Default.GetNode(_tower.towerType).branchList;
                break;
            case ConstructionTypes.Sealing:
                ShowSealButton((Sealing)currentInteractiveObject, buttonsCircleStartAngle);
                break;
            case ConstructionTypes.ResourceField:
                ShowResourceButton((ResourceField)currentInteractiveObject, buttonsCircleStartAngle);
                break;
        }
        // There is one slot per node, plus one for the sell button on a tower. For example, a
        // tower with 2 branches gets 360/3 = 120 degrees, with the branches at start and start+120
        // and sell at start+240. A sealing or resource field has an empty list and no tower, so
        // the step is 360/0, which is infinity for a float, but no button uses it.
        float _step = 360f / (_nodeList.Count + (_tower != null ? 1 : 0));
        for (int i = 0; i < _nodeList.Count; ++i)
        {
            ShowBuildButton(_nodeList[i].type, buttonsCircleStartAngle + i * _step);
        }
        if (_tower != null)
        {
            ShowSellButton(_tower, buttonsCircleStartAngle + _nodeList.Count * _step);
        }
    }

    private void ShowBuildButton(TowerTypes aTowerType, float anAngle)
    {
        // A pooled button is reused if one is available; otherwise a new one is made from the UI
        // prefab.
        BuildButton _button = buildButtonsPool.Count > 0 ? buildButtonsPool.Pop() : AddButton<BuildButton>(ElementTypes.BuildButton);
        _button.name = aTowerType.ToString();
        // The lock state comes from the tree node, which TowerTree.UpdateNodes sets for the
        // current level.
        _button.Init(aTowerType, TowerTree.Default.GetNode(aTowerType).isLocked);
        CorrectButtonPosition(_button.gameObject, anAngle);
        buildButtonsList.Add(_button);
    }

    private void ShowSellButton(BaseTower aTower, float anAngle)
    {
        // The button is created on first use and kept for later menus.
        sellButton = sellButton ?? AddButton<SellButton>(ElementTypes.SellButton);
        sellButton.Init(aTower);
        CorrectButtonPosition(sellButton.gameObject, anAngle);
    }

    private void ShowSealButton(Sealing aSealing, float anAngle)
    {
        sealButton = sealButton ?? AddButton<SealButton>(ElementTypes.SealButton);
        sealButton.Init(aSealing);
        CorrectButtonPosition(sealButton.gameObject, anAngle);
    }

    private void ShowResourceButton(ResourceField aResourceField, float anAngle)
    {
        resourceButton = resourceButton ?? AddButton<ResourceButton>(ElementTypes.ResourceButton);
        resourceButton.Init(aResourceField);
        CorrectButtonPosition(resourceButton.gameObject, anAngle);
    }

    private T AddButton<T>(ElementTypes anElementType) where T : BuildingMenuButton
    {
        // NGUITools.AddChild instantiates the prefab as a child of buttonsParent.
        return NGUITools.AddChild(buttonsParent.gameObject, ResourcesManager.GetUIPrefab(anElementType.ToString())).GetComponent<T>();
    }

    private void HideButtons()
    {
        // This deactivates every child, including the single sell, seal and resource buttons; only
        // build buttons are pooled.
        foreach (Transform _button in buttonsParent)
        {
            _button.gameObject.active = false;
        }
        buildButtonsList.ForEach(buildButtonsPool.Push);
        buildButtonsList.Clear();
    }

    private void CorrectOverlayPosition(GameObject aGameObject)
    {
        Vector3 _point = Camera.main.WorldToScreenPoint(aGameObject.transform.position);
        // The screen point is moved to coordinates with the origin at the screen centre. For
        // example, (800, 300) on a 1024×768 screen becomes (288, -84).
        overlay.transform.localPosition = new Vector3(_point.x - Screen.width * 0.5f, _point.y - Screen.height * 0.5f, 0f);
    }

    // The angle is in degrees.
    private void CorrectButtonPosition(GameObject aButton, float angle)
    {
        aButton.active = true;
        // Angle 0 points right and 90 points up; for example, a radius of 100 at 90 degrees gives
        // about (0, 100).
        aButton.transform.localPosition = new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad), 0f) * buttonsCircleRadius;
    }

    // The camera's size goes evenly to minZoomSize and back over zoomingTime, in real time as the delay.
    private void ZoomingIn()
    {
        Camera _camera = Camera.main;
        // Each frame the size shrinks by (max − min) · dt / zoomingTime. With max 10, min 6 and
        // zoomingTime 0.5, that is 8 units per second, so the zoom takes 0.5 s. Clamp returns
        // exactly minZoomSize at the end, so the equality test below stops the zoom.
        _camera.orthographicSize = Mathf.Clamp(_camera.orthographicSize - (maxZoomSize - minZoomSize) * Time.unscaledDeltaTime / zoomingTime, minZoomSize, maxZoomSize);
        isZoomed = _camera.orthographicSize == minZoomSize;
        isZoomingIn = !isZoomed;
    }

    private void ZoomingOut()
    {
        Camera _camera = Camera.main;
        _camera.orthographicSize = Mathf.Clamp(_camera.orthographicSize + (maxZoomSize - minZoomSize) * Time.unscaledDeltaTime / zoomingTime, minZoomSize, maxZoomSize);
        // The zoom-out ends when Clamp reaches exactly maxZoomSize.
        isZoomingOut = _camera.orthographicSize != maxZoomSize;
    }

    private void DelayBegin()
    {
        // realtimeSinceStartup ignores Time.timeScale, so the delay also runs while the game is
        // paused or sped up.
        if (Time.realtimeSinceStartup - startDelayTime >= delayBeforeShown)
        {
            isDelayBegin = false;
            ShowPanel();
        }
    }

    private void UpdateTouchMarkerPosition()
    {
        // lastTouchPosition is in pixels from the bottom-left corner; subtracting half the screen
        // puts it in centre-origin coordinates, the same as the overlay.
        touchMarker.transform.localPosition = UICamera.lastTouchPosition - new Vector2(Screen.width, Screen.height) * 0.5f;
    }

    private void CheckCovering()
    {
    }

    #endregion

    #region Unity methods

    private void Awake()
    {
        // If more than one panel exists, the last to wake is the Instance.
        Instance = this;
        buildButtonsList = new List<BuildButton>();
        buildButtonsPool = new Stack<BuildButton>();
    }

    // The buttons' circle runs round the edge of the overlay background.
    private void Start()
    {
        buttonsCircleRadius = overlayBackground.transform.localScale.x * 0.5f;
        // The camera's size at start is taken as the unzoomed size.
        maxZoomSize = Camera.main.orthographicSize;
    }

    private void Update()
    {
        if (isDelayBegin)
        {
            // The delay and the zoom advance in the same frames, so the menu can appear while the
            // camera is still zooming.
            DelayBegin();
        }
        if (isZoomingIn)
        {
            ZoomingIn();
        }
        else if (isZoomingOut)
        {
            ZoomingOut();
        }
    }

    #endregion
}
