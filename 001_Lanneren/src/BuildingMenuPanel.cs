using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The radial build, sell, seal and resource menu shown over an interactive object.
/// </summary>
public class BuildingMenuPanel : MonoBehaviour
{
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

    private float buttonsCircleRadius;
    private GameObject hoveredObject;
    private bool isShown;
    private InteractiveObject currentInteractiveObject;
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
    private BaseTower lastBuiltTower;
    private bool isDelayBegin;
    private float startDelayTime;

    #endregion

    #region Public methods

    /// <summary>
    /// Write-only; the value is kept for later use.
    /// </summary>
    public BaseTower LastBuiltTower
    {
        set { lastBuiltTower = value; }
    }

    public static BuildingMenuPanel Instance { get; private set; }

    public void Show(InteractiveObject anInteractiveObject)
    {
    }

    public void Hide()
    {
    }

    public void ShowCurrentRadius()
    {
    }

    public void ShowExtendedRadius(float aRadius)
    {
    }

    public void HideCurrentRadius()
    {
    }

    public void HideExtendedRadius()
    {
    }

    public void ShowInfo(TowerTypes aTowerType)
    {
    }

    public void ShowInfo(String aText)
    {
    }

    public void HideInfo()
    {
    }

    #endregion

    #region Private methods

    private void ShowPanel()
    {
    }

    private void ShowButtons()
    {
    }

    private void ShowBuildButton(TowerTypes aTowerType, float anAngle)
    {
    }

    private void ShowSellButton(BaseTower aTower, float anAngle)
    {
    }

    private void ShowSealButton(Sealing aSealing, float anAngle)
    {
    }

    private void ShowResourceButton(ResourceField aResourceField, float anAngle)
    {
    }

    private void HideButtons()
    {
    }

    private void CorrectOverlayPosition(GameObject aGameObject)
    {
    }

    private void CorrectButtonPosition(GameObject aButton, float angle)
    {
    }

    private void ZoomingIn()
    {
    }

    private void ZoomingOut()
    {
    }

    private void DelayBegin()
    {
    }

    private void UpdateTouchMarkerPosition()
    {
    }

    private void CheckCovering()
    {
    }

    #endregion

    #region Unity methods

    private void Awake()
    {
    }

    private void Update()
    {
    }

    #endregion
}
