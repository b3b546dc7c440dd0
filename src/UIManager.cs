using UnityEngine;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every UIManager and survives scene loads; Start resets it.
    /// </summary>
    [SerializeField]
    public static bool pause = false;
    public GameObject panelPause;

    #region UI
    /// <summary>
    /// use to load thhe next Level in the Game
    /// uses Key S
    /// </summary>
    public void next()
    {
        PlayerPrefs.DeleteKey("s");
        // Copies the saved "le" value into "s"; if "le" was never set, GetInt gives 0.
        PlayerPrefs.SetInt("s", PlayerPrefs.GetInt("le"));
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// use to retart Level
    /// </summary>
    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    
    /// <summary>
    /// Access the Play Menu
    /// </summary>
    public void GOPLay()
    {
        SceneManager.LoadScene("Play");
    }
    
    /// <summary>
    /// Access the LeveMneu
    /// </summary>
    public void GOLevel()
    {
        SceneManager.LoadScene("Level");
    }
    
    /// <summary>
    /// use to Reset to hte frist level of the genne
    /// </summary>
    public void ResetLevel()
    {
        // Sets both the saved value and the static copy so either reader sees level 1.
        PlayerPrefs.SetInt("le", 1);
        LevelManager.level = 1;
        GOLevel();
    }

    /// <summary>
    /// swich to the selecetd Level
    /// </summary>
    /// <param name="l"></param>
    public void selectL(int l)
    {
        PlayerPrefs.DeleteKey("s");
        PlayerPrefs.SetInt("s", l);
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// use to start the game unpaused
    /// </summary>
    private void Start()
    {
        pause = false;
    }

    /// <summary>
    /// use to pause the game
    /// </summary>
    public void Pause()
    {
        panelPause.SetActive(true);
        // Time.timeScale is left unchanged; only the panel and flag change.
        pause = true;
    }

    /// <summary>
    /// use to unpauise
    /// </summary>
    public void UnPause()
    {
        panelPause.SetActive(false);
        pause = false;
    }
    #endregion
}
