/*
 * Toggles background music with the shared flag SpecialEffectsHelper.sound, where 1 means muted
 * and 0 means playing. Start applies the flag to the AudioSource on "ESCAPES" and sets the
 * "SoundText" label, and on the "play" scene it hides the big banner and shows the small one.
 * Update sends the first touch on Android, or the left mouse button in the Windows editor, to
 * CheckTouch, which flips the flag only when a "began" press lands on the object named "sound".
 */
using UnityEngine;
using UnityEngine.UI;

public class soundOnScript : MonoBehaviour {
    public Text soundtext;
    AudioSource bgAudio1;
    // Use this for initialization
    void Start () {
        soundtext = GameObject.Find("SoundText").GetComponent<Text>();
        // Any flag value other than 0 or 1 leaves both the label and the audio untouched.
        if (SpecialEffectsHelper.sound == 1)
        {
           
            bgAudio1 = GameObject.Find("ESCAPES").GetComponent<AudioSource>();
            bgAudio1.mute = true;
            soundtext.text = "OFF";
        }
        else if (SpecialEffectsHelper.sound == 0)
        {
            soundtext.text = "ON";
            bgAudio1 = GameObject.Find("ESCAPES").GetComponent<AudioSource>();
            bgAudio1.Play();
        }
        // The banner views are static fields on GoogleAdsDemoScript and must already exist when
        // this scene starts.
        if (Application.loadedLevelName == "play")
        {
            GoogleAdsDemoScript.bannerViewBig.Hide();
            GoogleAdsDemoScript.bannerView.Show();
        }
        
            
        
    }

    void CheckTouch(Vector3 pos, string phase)
    {
        // Converts the pointer to world space and keeps only x and y, so OverlapPoint finds the 2D
        // collider under it.
        Vector3 wp = Camera.main.ScreenToWorldPoint(pos);
        Vector2 touchPos = new Vector2(wp.x, wp.y);
        Collider2D hit = Physics2D.OverlapPoint(touchPos);
        if (hit != null && hit.gameObject.name == "sound" && phase == "began")
        {
            if (SpecialEffectsHelper.sound == 1)
            {
                SpecialEffectsHelper.sound = 0;
                soundtext.text = "ON";
				bgAudio1 = GameObject.Find ("ESCAPES").GetComponent<AudioSource> ();
				bgAudio1.mute = false;
				// Unmuting alone is not enough, because Start never calls Play when it begins with
				// the flag set to 1.
				bgAudio1.Play ();

			}
			else if (SpecialEffectsHelper.sound == 0)
			{
				SpecialEffectsHelper.sound = 1;
				soundtext.text = "OFF";

				bgAudio1 = GameObject.Find ("ESCAPES").GetComponent<AudioSource> ();
				// Muting keeps the source playing silently, so turning sound back on goes through
				// the branch above.
				bgAudio1.mute = true;
			}

        }
    }

    // Update is called once per frame
    void Update () {
        // Only these two platforms are polled; input on other platforms is ignored.
        if (Application.platform == RuntimePlatform.Android && Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                CheckTouch(Input.GetTouch(0).position, "began");
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                CheckTouch(Input.GetTouch(0).position, "ended");
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                CheckTouch(Input.GetTouch(0).position, "moved");
            }

        }

        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetMouseButtonDown(0))
            {
                CheckTouch(Input.mousePosition, "began");
            }
            if (Input.GetMouseButtonUp(0))
            {
                CheckTouch(Input.mousePosition, "ended");
            }
        }

	}
}
