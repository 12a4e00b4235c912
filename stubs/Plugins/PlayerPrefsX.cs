// Stands in for the PlayerPrefsX plugin (bools and arrays kept in PlayerPrefs).
// A replacement written from its callers in src/ (SaveManager.cs), not the original plugin.
// An array is kept as one string under its key: each item as "<length>:<text>", so any text
// round-trips; a missing key reads back as an empty array.
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public static class PlayerPrefsX {

	public static bool SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
		return true;
	}

	public static bool GetBool(string key, bool defaultValue = false)
	{
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) == 1 : defaultValue;
	}

	public static bool SetStringArray(string key, string[] values)
	{
		string s = "";
		foreach (string v in values)
			s += (v ?? "").Length + ":" + v;
		PlayerPrefs.SetString(key, s);
		return true;
	}

	public static string[] GetStringArray(string key)
	{
		List<string> items = new List<string>();
		string s = PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : "";
		for (int i = 0; i < s.Length; )
		{
			int colon = s.IndexOf(':', i);
			int length = int.Parse(s.Substring(i, colon - i));
			items.Add(s.Substring(colon + 1, length));
			i = colon + 1 + length;
		}
		return items.ToArray();
	}

	public static bool SetIntArray(string key, int[] values)
	{
		return SetStringArray(key, System.Array.ConvertAll(values, v => v.ToString(CultureInfo.InvariantCulture)));
	}

	public static int[] GetIntArray(string key)
	{
		return System.Array.ConvertAll(GetStringArray(key), s => int.Parse(s, CultureInfo.InvariantCulture));
	}

	public static bool SetFloatArray(string key, float[] values)
	{
		return SetStringArray(key, System.Array.ConvertAll(values, v => v.ToString("R", CultureInfo.InvariantCulture)));
	}

	public static float[] GetFloatArray(string key)
	{
		return System.Array.ConvertAll(GetStringArray(key), s => float.Parse(s, CultureInfo.InvariantCulture));
	}

	public static bool SetBoolArray(string key, bool[] values)
	{
		return SetStringArray(key, System.Array.ConvertAll(values, v => v ? "1" : "0"));
	}

	public static bool[] GetBoolArray(string key)
	{
		return System.Array.ConvertAll(GetStringArray(key), s => s == "1");
	}

} // end class
