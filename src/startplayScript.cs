/*
 * Handles the menu and result screens. Start sets banner visibility for the loaded scene, and
 * Update routes the first touch (Android) or the left mouse button (Windows editor) to CheckTouch.
 * CheckTouch hit-tests the pointer against 2D colliders and, on a "began" press, acts on the name
 * of the object hit. Navigation buttons load "level" or "play". Level buttons save the chosen
 * number under PlayerPrefs key "level" and load "start". "exit" quits, and "closebut" hides the
 * big banner and destroys "adboard".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startplayScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Scenes not listed here leave the banner visibility as it already was.
        if (Application.loadedLevelName == "level")
        {
            GoogleAdsDemoScript.bannerViewBig.Hide();
            GoogleAdsDemoScript.bannerView.Show();
        }
        else if (Application.loadedLevelName == "gameover")
        {
            // The game over and level complete screens show both banners, unlike the level menu,
            // which hides the big one.
            GoogleAdsDemoScript.bannerViewBig.Show();
            GoogleAdsDemoScript.bannerView.Show();
        }
        else if (Application.loadedLevelName == "levelcomplete")
        {
            GoogleAdsDemoScript.bannerViewBig.Show();
            GoogleAdsDemoScript.bannerView.Show();
        }


    }

    void CheckTouch(Vector3 pos, string phase)
    {
        Vector3 wp = Camera.main.ScreenToWorldPoint(pos);
        Vector2 touchPos = new Vector2(wp.x, wp.y);
        Collider2D hit = Physics2D.OverlapPoint(touchPos);
        // Every branch needs phase "began", so "ended" and "moved" calls fall through doing
        // nothing, as does a null hit.
        if (hit != null && hit.gameObject.name == "playbut" && phase == "began")
        {
            SceneManager.LoadScene("level");
        }
        else if (hit != null && hit.gameObject.name == "homebut" && phase == "began")
        {
            SceneManager.LoadScene("play");
        }
        else if (hit != null && hit.gameObject.name == "gameoverbutton" && phase == "began")
        {
            SceneManager.LoadScene("level");
        }
        else if (hit != null && hit.gameObject.name == "completebutton" && phase == "began")
        {
            SceneManager.LoadScene("level");
        }
        else if (hit != null && hit.gameObject.name == "level1" && phase == "began")
        {
            // Level 1 is matched by its plain name because it is placed in the scene and never
            // instantiated from a lock.
            PlayerPrefs.SetInt("level", 1);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level2(Clone)" && phase == "began")
        {
            // The "(Clone)" suffix matches the button copies that levelManageScript creates;
            // renaming the prefab breaks this match.
            PlayerPrefs.SetInt("level", 2);
            // The chosen level is stored before the load because PlayerPrefs outlives the scene
            // change.
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level3(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 3);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level4(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 4);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level5(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 5);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level6(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 6);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level7(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 7);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level8(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 8);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level9(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 9);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "level10(Clone)" && phase == "began")
        {
            PlayerPrefs.SetInt("level", 10);
            SceneManager.LoadScene("start");
        }
        else if (hit != null && hit.gameObject.name == "exit" && phase == "began")
        {
            // Application.Quit has no effect when running in the editor.
            Application.Quit();

        }
        else if (hit != null && hit.gameObject.name == "closebut" && phase == "began")
        {
            // Hides the native big banner and removes the scene's board object together, so
            // neither is left behind alone.
            GoogleAdsDemoScript.bannerViewBig.Hide();
            Destroy(GameObject.Find("adboard"));
        }
    }

    // Update is called once per frame
    void Update () {
        // Only the first touch is read; any extra fingers are ignored.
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
            // Down and up are checked separately, so a click within one frame calls CheckTouch
            // twice, and only the "began" call acts.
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
