/// <summary>
/// Serialized wave settings: the delay before it, repeat count, bounty, difficulty and spawns.
/// </summary>
[System.Serializable]
public class Wave
{
	public bool repeatInfinitely;
	public float delay;
	public ushort count;
	public int bounty; 
	public DifficultyTypes difficulty;
	public Spawn[] spawnArray;
	
	public Wave()
	{
	}
}
