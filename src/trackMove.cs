using UnityEngine;

/// <summary>
/// Scrolls the track texture vertically to fake forward motion.
/// </summary>
public class trackMove : MonoBehaviour {
	public float speed;

	private Vector2 offset;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Offset grows with total time, for example speed 0.5 at 4 s gives 2.0; a wrapping texture
        // makes that look the same as 0.
        offset = new Vector2 (0, Time.time * speed);
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }

    /// <summary>
    /// Plays the track's start sound for the next wave.
    /// </summary>
    void DoStarter()
    {
        GetComponent<AudioSource>().Play();
    }
}
