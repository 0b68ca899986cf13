/*
 * Two pivot choices: Center is 0 and BottomCenter is 1.
 */
using UnityEngine;

namespace O3DWB
{
	public enum Pivot
	{
		Center,
		BottomCenter
	}
}
