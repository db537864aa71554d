using UnityEngine;

/// <summary>
/// Only stores orderInLayer, and Start and Update do nothing.
/// </summary>
public class EnemySpawnOrderManagement : MonoBehaviour {

    public int orderInLayer;

	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	        
	}
}
