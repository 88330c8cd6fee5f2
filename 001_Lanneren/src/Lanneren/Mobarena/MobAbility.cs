using UnityEngine;

namespace Lanneren.Mobarena
{
	/// <summary>
	/// Base of the abilities a mob prefab carries.
	/// </summary>
	public class MobAbility : MonoBehaviour
	{
	}
}
