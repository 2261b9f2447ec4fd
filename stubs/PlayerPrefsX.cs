// Stand-in for PlayerPrefsX: a small replacement keeping bools and int arrays in PlayerPrefs, a
// bool as 1 or 0 and an array as its numbers joined by commas.
using System.Linq;
using UnityEngine;

public class PlayerPrefsX
{
	public static bool GetBool(string name) => PlayerPrefs.GetInt(name) == 1;
	public static bool SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
		return true;
	}

	public static int[] GetIntArray(string key)
	{
		string stored = PlayerPrefs.GetString(key);
		return stored == "" ? new int[0] : stored.Split(',').Select(int.Parse).ToArray();
	}

	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}
}
