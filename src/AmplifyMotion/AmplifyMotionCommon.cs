/*
 * Declares an object-kind enum and a quality-level enum with fixed integer values.
 */
using UnityEngine;

internal enum AmplifyMotionObjectType
{
	None = 0,
	Solid = 1,
	Skinned = 2
}

namespace AmplifyMotion
{
	public enum Quality
	{
		Mobile = 0,
		Standard = 1,
		SoftEdge_SM3 = 2
	}
}
