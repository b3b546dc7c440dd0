using UnityEngine;

/// <summary>
/// Holds the level being played; it sits in the Game scene
/// </summary>
public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// the current level, 1 is the first level
    /// </summary>
    public static int level = 1;

    #region UnityFunctions
    /// <summary>
    /// takes the level that selectL or next saved under "s", before any Start reads it
    /// </summary>
    private void Awake()
    {
        level = PlayerPrefs.GetInt("s");
    }
    #endregion
}
