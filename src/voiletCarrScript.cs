/*
 * Car collision handler: an obstacle tagged voiletobs gets an orange explosion, is destroyed,
 * plays the smash sound from Destorypoint and triggers DoScore; any other tag except destoryObs
 * triggers DoGameOver on Main Camera.
 */
using UnityEngine;
public class voiletCarrScript : MonoBehaviour {
    AudioSource smashAudio;
	// Use this for initialization
	void Start () {
        smashAudio = GameObject.Find("Destorypoint").GetComponent<AudioSource>();
    }

	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "voiletobs")
        {
            SpecialEffectsHelper.Instance.orangeEffectExplosion(other.gameObject.transform.position);
            Destroy(other.gameObject);
            smashAudio.Play();
            GameObject.Find("Main Camera").SendMessage("DoScore");
        }
        else if(other.tag != "destoryObs")
        {
            GameObject.Find("Main Camera").SendMessage("DoGameOver");
        }
        
    }
}
