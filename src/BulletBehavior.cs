using UnityEngine;

/// <summary>
/// Moves its object by xSpeed and ySpeed each second.
/// </summary>
public class BulletBehavior : MonoBehaviour
{
    public float xSpeed;
    public float ySpeed;

    // Update is called once per frame
    void Update()
    {
        Vector3 position = transform.position;
        position.x += xSpeed * Time.deltaTime;
        position.y += ySpeed * Time.deltaTime;
        transform.position = position;
    }
}
