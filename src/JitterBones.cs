/*
 * Declares an empty internal class whose only member is a parameterless constructor.
 */
using MonoMod.RuntimeDetour;
using UnityEngine;

namespace Gunslinger
{
	class JitterBones
	{
		public JitterBones()
		{
		}
	}
}
