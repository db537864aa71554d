using UnityEngine;

/// <summary>
/// Moves toward the player at a constant speed until it is destroyed.
/// </summary>
public class EnemyDeathChaser : MonoBehaviour
{
    private GameObject player;
    private float moveSpeed = 1.5f;

    // Update is called once per frame
    void Update()
    {
        if (player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }

        if (player != null)
        {
            transform.position = Vector2.MoveTowards(transform.position, player.transform.position, moveSpeed * Time.deltaTime);
        }
    }

    public void DestroyDeathChaser()
    {
        Destroy(gameObject);
    }
}
