/*
 * Three connection kinds, In, Out and InOut, implicitly numbered 0, 1, 2.
 */
using UnityEngine;

namespace Elrarix.Tools.Powerlines
{
	public enum PowerlineJointConnectionType
	{
		In,
		Out,
		InOut
	}
}
