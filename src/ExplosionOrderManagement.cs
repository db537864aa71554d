using UnityEngine;

/// <summary>
/// Holds the next explosion sortingOrder, which the explosion scripts read in Start and then
/// increment.
/// </summary>
public class ExplosionOrderManagement : MonoBehaviour {

    public int orderInLayer;

	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	        
	}
}
