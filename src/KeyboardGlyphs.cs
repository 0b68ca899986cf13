using System;
using System.Collections.Generic;
using UnityEngine;


public class KeyboardGlyphs : MonoBehaviour
{
  [SerializeField]
  private GlyphEntry[] keycodes;

  private Dictionary<KeyCode,Sprite> dicktionary;

  /// <summary>
  /// Built the first time a glyph is looked up. If a keycode appears twice in the array, the later
  /// entry wins.
  /// </summary>
  private void Init()
  {
    //create a hash map that uses a keycode to look up a
    //sprite

    dicktionary = new Dictionary<KeyCode,Sprite> ();
    //go through the array and add each entry to the hashmap
    for (int i = 0; i < keycodes.Length; i++)
    {
      dicktionary[keycodes[i].keyCode] = keycodes[i].glyph;

    }
  }

  public Sprite GetGlyph(KeyCode keycode)
  {
    if(dicktionary == null)
    {
      Init();
    }
    // A key with no entry in the array throws KeyNotFoundException.
    return dicktionary[keycode];
  }

  [Serializable]
  public class GlyphEntry
  {
    public KeyCode keyCode;
    public Sprite glyph;
  }

}
