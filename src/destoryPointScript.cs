/*
 * Spawns obstacle prefabs for the current level and starts a new wave each time something reaches
 * this trigger. Start rounds SpecialEffectsHelper.level to a whole number: levels 1 to 8 spawn one
 * pair at once through DoSpawn, while levels 9 and 10 schedule SpawnFive on a repeating timer.
 * OnTriggerEnter2D destroys the arriving object, asks the "track" object to run DoStarter, resets
 * SpecialEffectsHelper.Acceleration to 0 and, for levels 1 to 8 only, spawns the next pair.
 * Positions come from scene objects named spawnpoint1 and spawnpoint3.
 */
using UnityEngine;

public class destoryPointScript : MonoBehaviour {
    /// <summary>
    /// Prefab pools per level: each ...001 array feeds spawnpoint1 and each ...003 array feeds
    /// spawnpoint3. Any array that is used must be non-empty, because Random.Range(0, 0) returns 0
    /// and indexing an empty array then throws.
    /// </summary>
    public GameObject[] leve1spawn001, leve1spawn002, leve1spawn003, leve2spawn001, leve2spawn003, leve3spawn001, leve3spawn003, leve4spawn001, leve4spawn003, level5spawn001, level5spawn003, level6spawn001, level6spawn003, level7spawn001, level7spawn003, leve8spawn001, leve8spawn003, leve9spawn001, leve9spawn003;

    // Use this for initialization
    void Start () {

        // The level is a float compared after rounding, so 2.4 picks level 2; a value that rounds
        // outside 1 to 10 spawns nothing.
        if (Mathf.Round(SpecialEffectsHelper.level) == 1)
        {

            DoSpawn(leve1spawn001, leve1spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 2)
        {

            DoSpawn(leve2spawn001, leve2spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 3)
        {

            DoSpawn(leve3spawn001, leve3spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 4)
        {

            DoSpawn(leve4spawn001, leve4spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 5)
        {

            DoSpawn(level5spawn001, level5spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 6)
        {

            DoSpawn(level6spawn001, level6spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 7)
        {

            DoSpawn(level7spawn001, level7spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 8)
        {

            DoSpawn(leve8spawn001, leve8spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 9)
        {

            // Level 9 waits 4 seconds, then calls SpawnFive every 7 seconds. The method is named
            // by string, so renaming SpawnFive stops the timer without a compile error.
            InvokeRepeating("SpawnFive", 4, 7f);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 10)
        {

            // Level 10 uses a shorter cycle: the first call after 2 seconds, then one every 5
            // seconds.
            InvokeRepeating("SpawnFive", 2, 5);
        }
    }

    /// <summary>
    /// Removes the previous cycle's copies, then spawns a fresh pair. Copies are found by the
    /// "(Clone)" suffix that Instantiate adds, and Find returns one match per name, so each prefab
    /// entry removes at most one copy per call.
    /// </summary>
    void SpawnFive()
    {
        for (int i = 0; i < leve9spawn001.Length; i++)
        {
            if (GameObject.Find(leve9spawn001[i].gameObject.name + "(Clone)") != null)
            {
                Destroy(GameObject.Find(leve9spawn001[i].gameObject.name + "(Clone)"));
            }
        }

        for (int j = 0; j < leve9spawn003.Length; j++)
        {
            if (GameObject.Find(leve9spawn003[j].gameObject.name + "(Clone)") != null)
            {

                Destroy(GameObject.Find(leve9spawn003[j].gameObject.name + "(Clone)"));
            }
        }
        // The old copies are cleared before these are created, so the new ones are not found and
        // destroyed in the same call.
        int r01 = Random.Range(0, leve9spawn001.Length);
        Instantiate(leve9spawn001[r01], GameObject.Find("spawnpoint1").transform.position, Quaternion.identity);
        int r03 = Random.Range(0, leve9spawn003.Length);
        Instantiate(leve9spawn003[r03], GameObject.Find("spawnpoint3").transform.position, Quaternion.identity);
    }


    /// <summary>
    /// Spawns one random obstacle from spawn001 at spawnpoint1 and one from spawn003 at spawnpoint3.
    /// </summary>
    public void DoSpawn(GameObject[] spawn001, GameObject[] spawn003)
    {
        // The integer Random.Range excludes its upper bound, so r01 always lies in 0 to Length -
        // 1. With 3 prefabs, the result is 0, 1 or 2.
        int r01 = Random.Range(0, spawn001.Length);
        Instantiate(spawn001[r01], GameObject.Find("spawnpoint1").transform.position, Quaternion.identity);

        int r03 = Random.Range(0, spawn003.Length);
        Instantiate(spawn003[r03], GameObject.Find("spawnpoint3").transform.position, Quaternion.identity);
    }
    


    // Update is called once per frame
    void Update () {

    }
  

    /// <summary>
    /// Any collider entering the trigger is destroyed whatever its tag. Levels 9 and 10 get no
    /// respawn here because their timer does that.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(other.gameObject);
        // Requires an active object named "track"; otherwise Find returns null and the call throws
        // before the respawn below.
        GameObject.Find("track").SendMessage("DoStarter");
        SpecialEffectsHelper.Acceleration = 0;
        if (Mathf.Round(SpecialEffectsHelper.level) == 1)
        {

            DoSpawn(leve1spawn001, leve1spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 2)
        {

            DoSpawn(leve2spawn001, leve2spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 3)
        {

            DoSpawn(leve3spawn001, leve3spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 4)
        {

            DoSpawn(leve4spawn001, leve4spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 5)
        {

            DoSpawn(level5spawn001, level5spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 6)
        {

            DoSpawn(level6spawn001, level6spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 7)
        {

            DoSpawn(level7spawn001, level7spawn003);
        }
        else if (Mathf.Round(SpecialEffectsHelper.level) == 8)
        {

            DoSpawn(leve8spawn001, leve8spawn003);
        }
    }
    
}
