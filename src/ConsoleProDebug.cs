using UnityEngine;
#if UNITY_EDITOR
#endif

public static class ConsoleProDebug
{

	public static void Clear()
	{
	}

	public static void LogToFilter(string inLog, string inFilterName)
	{
		string title = "CPAPI:{\"cmd\":\"Filter\" \"name\":\"" + inFilterName + "\"}";
		Debug.Log(inLog + "\n" + title);
	}

	public static void Watch(string inName, string inValue)
	{
		string title = "CPAPI:{\"cmd\":\"Watch\" \"name\":\"" + inName + "\"}";
		Debug.Log(inName + " : " + inValue + "\n" + title);
	}

	public static void Search(string inText)
	{
		string title = "\nCPAPI:{\"cmd\":\"Search\" \"text\":\"" + inText + "\"}";
		Debug.Log(title);
	}
}
