using System;
using UnityEngine;

/// <summary>
/// Serializable pair of a display name and a texture file name.
/// </summary>
[Serializable]
public class Livery {
	public string Name;
	public string TextureFileName;

	public Livery(string Name, string TextureFileName) {
		this.Name = Name;
		this.TextureFileName = TextureFileName;
	}
}
