using UnityEngine;

/// <summary>
/// Field that produces gold once occupied.
/// </summary>
public class ResourceField : InteractiveObject
{
    /// <summary>
    /// Gold a second while occupied.
    /// </summary>
    public float production;

    [System.NonSerialized] public bool isOccupied;

    private float produced;

    public override ConstructionTypes ConstructionType
    {
        get { return ConstructionTypes.ResourceField; }
    }

    // An occupied field offers nothing more.
    protected override void OnPress(bool isDown)
    {
        if (!isOccupied)
        {
            base.OnPress(isDown);
        }
    }

    private void FixedUpdate()
    {
        if (isOccupied)
        {
            produced += production * Time.fixedDeltaTime;
            GlobalManager.currentLevelController.gold += (int)produced;
            produced -= (int)produced;
        }
    }
}
