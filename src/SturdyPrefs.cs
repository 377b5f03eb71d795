using UnityEngine;

/// <summary>
/// Settings read through PlayerPrefs, with a default for keys that are unset.
/// </summary>
public class SturdyPrefs
{
    public static int GetGlobalInt(string name, int defaultValue)
    {
        return PlayerPrefs.GetInt(name, defaultValue);
    }
}
