using UnityEngine;

/// <summary>
/// Plays the smash explosions and holds what the scenes share: the music state, the chosen level,
/// the score and the acceleration.
/// </summary>
public class SpecialEffectsHelper : MonoBehaviour {
    public static SpecialEffectsHelper Instance;
    /// <summary>
    /// 1 muted, 0 playing.
    /// </summary>
    public static int sound;
    public static float level, score, Acceleration;
    public GameObject redEffect, orangeEffect, cyanEffect;

	void Awake () {
        Instance = this;
    }

    public void redEffectExplosion(Vector3 position)
    {
        Instantiate(redEffect, position, Quaternion.identity);
    }

    public void orangeEffectExplosion(Vector3 position)
    {
        Instantiate(orangeEffect, position, Quaternion.identity);
    }

    public void cyanEffectExplosion(Vector3 position)
    {
        Instantiate(cyanEffect, position, Quaternion.identity);
    }
}
