using UnityEngine;

public class Particle_player : MonoBehaviour {
    ParticleSystem PS;
    // Use this for initialization
    void Start ()
    {
        PS = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (GM.instance.char_bomb_cnt == 2)
        {
            PS.Play();
        }
    }
}
