using UnityEngine;

public class ExplosionPowerUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Only sets poweredUp on the player's SelfExplode, and this script does not destroy the
    /// pickup.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision) {

        if (collision.gameObject.tag == "Player") {

            collision.gameObject.GetComponent<SelfExplode>().poweredUp = true;

        }

    }

}
