/// <summary>
/// Game action that pauses or unpauses the current level's waves, or starts the next wave at once
/// when one remains.
/// </summary>
[System.Serializable]
public class WaveAction : GameAction
{
	public ActionTypes actionType;
	
	public enum ActionTypes
	{
		Pause,
		Unpause,
		SummonNextWave
	}
	
	public WaveAction()
	{
	}
	
	protected override void Action()
	{
		WaveController _waveController = GlobalManager.currentLevelController.waveController;
		if (actionType == ActionTypes.SummonNextWave)
		{
			// As in SpawnManager.Spawn: no next wave, nothing to do
			if (_waveController.HasNextWave)
			{
				_waveController.PickNextWave();
			}
		}
		else
		{
			_waveController.paused = actionType == ActionTypes.Pause;
		}
	}
}
