/*
 * Unlocks level-select buttons from progress saved in PlayerPrefs when the scene starts. For each
 * level from 2 to 10 it reads key "levelN". If the key is missing, it seeds 0. If the stored value
 * is exactly 1, it instantiates the matching button prefab where the scene object "levellockN"
 * stands and destroys that lock. Any other value leaves the lock in place. Level 1 has no key and
 * no lock. The copies are named like "level2(Clone)", the names startplayScript matches when a
 * button is touched.
 */
using UnityEngine;

public class levelManageScript : MonoBehaviour {
    /// <summary>
    /// Button prefabs for levels 2 to 10; each must be assigned in the inspector or Instantiate
    /// fails once that level is unlocked.
    /// </summary>
    public GameObject level02, level03, level04, level05, level06, level07, level08, level09, level10;

	void Start () {
        if (PlayerPrefs.HasKey("level2"))
        {
            // Writing the same value back leaves the stored value unchanged; only a value of
            // exactly 1 unlocks.
            int level2 = PlayerPrefs.GetInt("level2");
            PlayerPrefs.SetInt("level2", level2);
            if (level2 == 1)
            {
                // Reads the lock's position before destroying it; the scene must contain
                // "levellock2", or Find returns null and the transform access throws.
                Instantiate(level02, GameObject.Find("levellock2").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock2"));
            }
                
        }
        else
        {
            // Seeding 0 makes the key exist from now on, so later runs take the branch above.
            PlayerPrefs.SetInt("level2", 0);
        }

        if (PlayerPrefs.HasKey("level3"))
        {
            int level3 = PlayerPrefs.GetInt("level3");
            // Same check as level 2: a stored 1 swaps the lock for the level 3 button.
            PlayerPrefs.SetInt("level3", level3);
            if (level3 == 1)
            {
                Instantiate(level03, GameObject.Find("levellock3").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock3"));
            }
        }
        else
        {
            PlayerPrefs.SetInt("level3", 0);
        }

        if (PlayerPrefs.HasKey("level4"))
        {
            int level4 = PlayerPrefs.GetInt("level4");
            PlayerPrefs.SetInt("level4", level4);
            // A stored value of 2 or any other number still counts as locked, because the test is
            // for exactly 1.
            if (level4 == 1)
            {

                Instantiate(level04, GameObject.Find("levellock4").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock4"));
            }
        }
        else
        {
            PlayerPrefs.SetInt("level4", 0);
        }

        if (PlayerPrefs.HasKey("level5"))
        {
            int level5 = PlayerPrefs.GetInt("level5");
            PlayerPrefs.SetInt("level5", level5);
            if (level5 == 1)
            {
                // Each unlock needs both the prefab field and the scene lock object for that
                // level.
                Instantiate(level05, GameObject.Find("levellock5").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock5"));
            }
        }
        else
        {
            PlayerPrefs.SetInt("level5", 0);
        }

        if (PlayerPrefs.HasKey("level6"))
        {
            int level6 = PlayerPrefs.GetInt("level6");
            PlayerPrefs.SetInt("level6", level6);
            if (level6 == 1)
            {
                Instantiate(level06, GameObject.Find("levellock6").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock6"));
            }
        }
        else
        {
            PlayerPrefs.SetInt("level6", 0);
        }

        if (PlayerPrefs.HasKey("level7"))
        {
            int level7 = PlayerPrefs.GetInt("level7");
            PlayerPrefs.SetInt("level7", level7);
            if (level7 == 1)
            {
                // Each block is independent, so level 7 can unlock while lower levels stay locked.
                Instantiate(level07, GameObject.Find("levellock7").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock7"));
            }
        }
        else
        {
            PlayerPrefs.SetInt("level7", 0);
        }

        if (PlayerPrefs.HasKey("level8"))
        {
            int level8 = PlayerPrefs.GetInt("level8");
            PlayerPrefs.SetInt("level8", level8);
            if (level8 == 1)
            {
                Instantiate(level08, GameObject.Find("levellock8").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock8"));
            }
        }
        else
        {
            PlayerPrefs.SetInt("level8", 0);
        }

        // Level 9 follows the same key and lock naming pattern as the others.
        if (PlayerPrefs.HasKey("level9"))
        {
            int level9 = PlayerPrefs.GetInt("level9");
            PlayerPrefs.SetInt("level9", level9);
            if (level9 == 1)
            {
                Instantiate(level09, GameObject.Find("levellock9").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock9"));
            }
        }
        else
        {
            PlayerPrefs.SetInt("level9", 0);
        }

        if (PlayerPrefs.HasKey("level10"))
        {
            int level10 = PlayerPrefs.GetInt("level10");
            PlayerPrefs.SetInt("level10", level10);
            if (level10 == 1)
            {
                // "this." is required here because the local int level10 hides the GameObject
                // field of the same name.
                Instantiate(this.level10, GameObject.Find("levellock10").transform.position, Quaternion.identity);
                Destroy(GameObject.Find("levellock10"));
            }
        }
        else
        {
            // PlayerPrefs.SetInt changes the value in memory; it is written to disk when Unity
            // saves PlayerPrefs, for example on quit.
            PlayerPrefs.SetInt("level10", 0);
        } 
    }

	// Update is called once per frame
	void Update () {

	}
}
