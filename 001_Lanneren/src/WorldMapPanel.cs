using UnityEngine;

/// <summary>
/// Holds the region buttons and the overlay panel. The handlers take the clicked GameObject, which
/// fits NGUI's message-style click callbacks.
/// </summary>
public class WorldMapPanel : MonoBehaviour {
    public UIButton buttonForest;
    public UIButton buttonSwamp;
    public UIButton buttonIcyMountains;
    public UIButton buttonVolcanicArea;
    public UIButton buttonWorld;
    public MapOverlayPanel regionOverlayPanel;

    /// <summary>
    /// Handlers are empty, so a button click currently changes nothing.
    /// </summary>
    void OnForest(GameObject aGameObject) {
    }

    void OnSwamp(GameObject aGameObject) {
    }

    void OnIcyMountains(GameObject aGameObject) {
    }

    void OnVolcanicArea(GameObject aGameObject) {
    }

    void OnAllLevels(GameObject aGameObject) {
    }

    void Awake() {
    
    }
}
