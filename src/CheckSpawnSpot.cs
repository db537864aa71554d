using UnityEngine;

/// <summary>
/// Probes a spawn spot: it is clear until something overlaps it, and clear again once that leaves.
/// </summary>
public class CheckSpawnSpot : MonoBehaviour
{
    public bool spawnIsClear = true;
    public float xPos;
    public float yPos;

    // Start is called before the first frame update
    void Start()
    {
        xPos = transform.position.x;
        yPos = transform.position.y;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        spawnIsClear = false;
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        spawnIsClear = false;
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        spawnIsClear = true;
    }
}
