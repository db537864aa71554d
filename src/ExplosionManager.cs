/*
 * Holds 51 counters in explosionNumber and clears them in blocks of roughly ten as
 * lastExplosionID, which this class never writes, lands on multiples of ten.
 */
using UnityEngine;

public class ExplosionManager : MonoBehaviour {

    public int[] explosionNumber;

    public int lastExplosionID;

	// Use this for initialization
	void Start () {

        // 51 explosions
        explosionNumber = new int[51];

        for(int i = 0; i < explosionNumber.Length; i++) {

            explosionNumber[i] = 0;

        }

    }
	
	// Update is called once per frame
	void Update () {
		
        // Runs on every frame that lastExplosionID stays at one of these values, so the same block
        // is cleared again and again until the ID changes.
        if (lastExplosionID == 10 || lastExplosionID == 20 || lastExplosionID == 30 || lastExplosionID == 40
            || lastExplosionID == 50) {

            for(int i = 0; i < explosionNumber.Length; i++) {

                // Each value clears the block just behind it: 20 clears indices 0 to 10, 30 clears
                // 11 to 20, 40 clears 21 to 30, and 50 clears 31 to 40. A value of 10 wraps around
                // and clears 41 to 50.
                if(lastExplosionID == 20) {

                    if (i <= 10) {

                        explosionNumber[i] = 0;

                    }

                } else if (lastExplosionID == 30) {

                    if (i > 10 && i <= 20) {

                        explosionNumber[i] = 0;

                    }

                } else if (lastExplosionID == 40) {

                    if (i > 20 && i <= 30) {

                        explosionNumber[i] = 0;

                    }

                } else if (lastExplosionID == 50) {

                    if (i > 30 && i <= 40) {

                        explosionNumber[i] = 0;

                    }

                } else if (lastExplosionID == 10) {

                    if (i > 40 && i <= 50) {

                        explosionNumber[i] = 0;

                    }

                }

            }

        }

    }

}
