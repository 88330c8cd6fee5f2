/*
 * World map buttons that open the region overlay. Awake hooks each button's NGUI click event: the
 * four region buttons call regionOverlayPanel.Show with their RegionTypes value, and the world
 * button calls ShowAllLevels. All button fields and regionOverlayPanel must be assigned in the
 * inspector, or Awake or the first click throws NullReferenceException.
 */
using UnityEngine;

public class WorldMapPanel : MonoBehaviour {
    public UIButton buttonForest;
    public UIButton buttonSwamp;
    public UIButton buttonIcyMountains;
    public UIButton buttonVolcanicArea;
    public UIButton buttonWorld;
    public MapOverlayPanel regionOverlayPanel;

    void OnForest(GameObject aGameObject) {
        regionOverlayPanel.Show(RegionTypes.Forest);
    }

    void OnSwamp(GameObject aGameObject) {
        regionOverlayPanel.Show(RegionTypes.Swamp);
    }

    void OnIcyMountains(GameObject aGameObject) {
        regionOverlayPanel.Show(RegionTypes.IcyMountains);
    }

    void OnVolcanicArea(GameObject aGameObject) {
        regionOverlayPanel.Show(RegionTypes.VolcanicArea);
    }

    void OnAllLevels(GameObject aGameObject) {
        regionOverlayPanel.ShowAllLevels();
    }

    /// <summary>
    /// UIEventListener.Get attaches a listener to the button's GameObject if it has none. Handlers
    /// are added with +=, so registering again elsewhere would fire them twice per click.
    /// </summary>
    void Awake() {
        UIEventListener.Get(buttonForest.gameObject).onClick += OnForest;
        UIEventListener.Get(buttonSwamp.gameObject).onClick += OnSwamp;
        UIEventListener.Get(buttonIcyMountains.gameObject).onClick += OnIcyMountains;
        UIEventListener.Get(buttonVolcanicArea.gameObject).onClick += OnVolcanicArea;
        UIEventListener.Get(buttonWorld.gameObject).onClick += OnAllLevels;
    }
}
