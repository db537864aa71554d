using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component does no per-frame work.
/// </summary>
public class GameManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
