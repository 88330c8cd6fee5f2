using UnityEngine;

namespace Lanneren.Mobarena
{
	/// <summary>
	/// Flying. All attributes of this class can be changed in Inspector (and saved via Prefabs).
	/// </summary>
	public class Flying: MobAbility
	{
		
	}
}
