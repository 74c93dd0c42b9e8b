using UnityEngine;
using UnityEngine.UI;

public class failedScript : MonoBehaviour {
    Text scoretext;
	// Use this for initialization
	void Start () {
        // Score is shown rounded to a whole number.
        scoretext = GameObject.Find("score").GetComponent<Text>();
        scoretext.text = "SCORE : " + Mathf.Round(SpecialEffectsHelper.score);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
