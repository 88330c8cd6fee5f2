/// <summary>
/// Builds and sells towers on the object the building menu is open for.
/// </summary>
public class InteractiveManager : MonoSingleton<InteractiveManager>
{
    public void BuildTower(TowerTypes aTowerType)
    {
    }

    public void SellTower()
    {
    }
}
