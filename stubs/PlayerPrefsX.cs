// Stand-in for the PlayerPrefsX asset script: booleans kept as PlayerPrefs ints, 1 for true, so a
// key never saved reads false.
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name)
	{
		return PlayerPrefs.GetInt(name) == 1;
	}

	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}
}
