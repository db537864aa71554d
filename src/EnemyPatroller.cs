using UnityEngine;

/// <summary>
/// Set by SpawnEnemy's legacy edge spawning, which the levels no longer use. This class only holds
/// the value.
/// </summary>
public class EnemyPatroller : MonoBehaviour
{
    public string movementDirection;
}
