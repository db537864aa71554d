using UnityEngine;

/// <summary>
/// Set by SpawnEnemy's legacy edge spawning, which the levels no longer use. This class only holds
/// the values.
/// </summary>
public class MoveEnemyIntoArena : MonoBehaviour
{
    public string movementDirection;
    public bool movingToPlayfield;
}
