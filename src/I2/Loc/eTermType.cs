/*
 * Eleven kinds, with Text fixed at 0 and the rest counting up to Object at 10.
 */
using System;

namespace I2.Loc
{
	public enum eTermType
	{
		Text		= 0,
		Font,
		Texture,
		AudioClip,
		GameObject,
		Sprite,
		Material,
		Child,
		Mesh,
		TextMeshPFont,
		Object
	}

}
