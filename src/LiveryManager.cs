/*
 * Lazily builds the generic livery texture names "1" to "7" and picks one of them at random.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;

public class LiveryManager {
	public const int NUM_DEFAULT_LIVERIES = 7;
	private static List<String> genericTextures;
	public static List<String> GenericTextures { 
		get {
			if (genericTextures == null)
			{
				Init();
			}
			return genericTextures; 
		} 
	}

	private static void Init()
	{
		genericTextures = new List<string>();
		for (int i = 1; i <= NUM_DEFAULT_LIVERIES; i++)
		{
			LiveryManager.genericTextures.Add((i).ToString());
		}
	}


    public static String GetRandomLivery() {
        // Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
        // Count - 1.
        return GenericTextures[UnityEngine.Random.Range(0, GenericTextures.Count)];
    }
}
