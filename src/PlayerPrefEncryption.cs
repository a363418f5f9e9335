using UnityEngine;
using System;
using System.Text;

/// <summary>
/// PlayerPrefs with the key and the value both encoded, so these values stay apart from plain
/// PlayerPrefs values saved under the same name. Every value is kept as text, so GetInt reads a
/// number that SetString wrote.
/// </summary>
public static class PlayerPrefEncryption
{
	private const string SECRET = "duaxe";

	private static string encode(string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		for (int i = 0; i < bytes.Length; i++)
		{
			bytes[i] = (byte)(bytes[i] ^ SECRET[i % SECRET.Length]);
		}
		return Convert.ToBase64String(bytes);
	}

	private static string decode(string text)
	{
		byte[] bytes = Convert.FromBase64String(text);
		for (int i = 0; i < bytes.Length; i++)
		{
			bytes[i] = (byte)(bytes[i] ^ SECRET[i % SECRET.Length]);
		}
		return Encoding.UTF8.GetString(bytes);
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(encode(key), encode(value));
	}

	public static string GetString(string key, string defaultValue = "")
	{
		string encodedKey = encode(key);
		if (!PlayerPrefs.HasKey(encodedKey))
			return defaultValue;
		return decode(PlayerPrefs.GetString(encodedKey));
	}

	public static void SetInt(string key, int value)
	{
		SetString(key, value.ToString());
	}

	/// <summary>
	/// A missing key, or a value that is not a whole number, reads as defaultValue.
	/// </summary>
	public static int GetInt(string key, int defaultValue = 0)
	{
		int value;
		return int.TryParse(GetString(key), out value) ? value : defaultValue;
	}
}
