using TMPro;
using UnityEngine;

/// <summary>
/// use to the current level number as string in the panel window
/// </summary>
public class textMeshProLevelNUmber : MonoBehaviour
{
    private int level;
    private TextMeshProUGUI LevelText;

    #region uniityFunctions
    /// <summary>
    /// Fetched in Awake so it is ready when Start writes the text.
    /// </summary>
    private void Awake()
    {
        // gets associtaed Text mehs pro classss
        LevelText = GetComponent<TextMeshProUGUI>();
    }

    private void Start()
    {
        // iunior LevelText
        level = LevelManager.level;
        LevelText.text = "Level " + level;
    }

    private void Update() { }
    #endregion
}
