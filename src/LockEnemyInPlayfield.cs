using UnityEngine;

/// <summary>
/// Once the enemy has entered the playfield, keeps it inside the arena's edges.
/// </summary>
public class LockEnemyInPlayfield : MonoBehaviour
{
    public bool enteredPlayfield;

    // The arena's edges, SpawnEnemy's *_START values.
    private const float LEFT_EDGE = -13.0f;
    private const float RIGHT_EDGE = 13.0f;
    private const float BOTTOM_EDGE = -6.0f;
    private const float TOP_EDGE = 6.0f;

    // Update is called once per frame
    void Update()
    {
        if (enteredPlayfield)
        {
            Vector3 position = transform.position;
            position.x = position.x < LEFT_EDGE ? LEFT_EDGE : position.x > RIGHT_EDGE ? RIGHT_EDGE : position.x;
            position.y = position.y < BOTTOM_EDGE ? BOTTOM_EDGE : position.y > TOP_EDGE ? TOP_EDGE : position.y;
            transform.position = position;
        }
    }
}
