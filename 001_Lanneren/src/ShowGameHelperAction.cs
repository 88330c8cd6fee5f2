/// <summary>
/// Game action that spawns a pooled helper of the given type and passes itself to the helper's
/// Init.
/// </summary>
[System.Serializable]
public class ShowGameHelperAction  : GameAction
{
	public GameHelperTypes gameHelperType;
	public SerializableVector3 gameHelperPosition;
	
	public GameEvent closeEvent;
	
	public ShowGameHelperAction()
	{
	}
	
	protected override void Action()
	{
		PoolManager.Spawn(gameHelperType).Init(this);
	}
}
