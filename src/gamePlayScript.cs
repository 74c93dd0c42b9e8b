using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main Camera of the "start" scene: reads the chosen level back, counts the smashes the cars
/// report and ends the run.
/// </summary>
public class gamePlayScript : MonoBehaviour {
    public float targetScore = 10;

	// Awake, so that destoryPointScript's Start already sees the level.
	void Awake () {
        SpecialEffectsHelper.level = PlayerPrefs.GetInt("level");
        SpecialEffectsHelper.score = 0;
    }

    /// <summary>
    /// Reaching the target score unlocks the next level and opens the level complete screen.
    /// </summary>
    void DoScore()
    {
        SpecialEffectsHelper.score += 1;
        if (SpecialEffectsHelper.score == targetScore)
        {
            PlayerPrefs.SetInt("level" + (SpecialEffectsHelper.level + 1), 1);
            SceneManager.LoadScene("levelcomplete");
        }
    }

    void DoGameOver()
    {
        SceneManager.LoadScene("gameover");
    }
}
