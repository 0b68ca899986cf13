/*
 * Shows "v: " plus the text of Resources/Data/version in this object's Text on Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionText : MonoBehaviour
{
	private Text text;

	void Awake ()
	{
		text = GetComponent<Text>();
		TextAsset versionData = (TextAsset)Resources.Load("Data/version");
		text.text = "v: " + versionData.text;
	}
}
