using UnityEngine;
using Lanneren.Utils;
using Lanneren.Orthona.Operator;
using Lanneren.Orthona.Operator.Movement;
using Lanneren.Orthona.Core;
using Lanneren.Orthona.Unity;

namespace Lanneren.Mobarena
{
	/// <summary>
	/// Swimming. All attributes of this class can be changed in Inspector (and saved via Prefabs).
	/// </summary>
	public class Swimming: MobAbility
	{
		
	}
}
