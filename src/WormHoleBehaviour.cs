/*
 * Each frame it moves the object along one axis and flips the pair of direction flags whenever it
 * passes a target.
 */
using UnityEngine;

/// <summary>
/// While movingWarp is set, travels up and down between downTarget and upTarget, or left and right
/// between leftTarget and rightTarget, turning at each.
/// </summary>
public class WormHoleBehaviour : MonoBehaviour
{
    /// <summary>
    /// Nothing moves while this is false. The flags are tested in the order up, down, right, left,
    /// and only the first true one acts.
    /// </summary>
    public bool movingWarp;
    public bool movingUp;
    public bool movingDown;
    public bool movingLeft;
    public bool movingRight;

    public float upTarget;
    public float downTarget;
    public float leftTarget;
    public float rightTarget;

    /// <summary>
    /// The speed is 2 units per second of Time.deltaTime. At a deltaTime of 0.02 that is 0.04 per
    /// frame.
    /// </summary>
    private float moveSpeed = 2f;

    // Update is called once per frame
    void Update()
    {
        if (movingWarp)
        {
            Vector3 position = transform.position;

            if (movingUp)
            {
                position.y += moveSpeed * Time.deltaTime;
                // There is no clamp, so the object can pass the target by up to one frame's step
                // before it turns.
                if (position.y >= upTarget)
                {
                    movingUp = false;
                    movingDown = true;
                }
            }
            else if (movingDown)
            {
                position.y -= moveSpeed * Time.deltaTime;
                if (position.y <= downTarget)
                {
                    movingDown = false;
                    movingUp = true;
                }
            }
            else if (movingRight)
            {
                position.x += moveSpeed * Time.deltaTime;
                if (position.x >= rightTarget)
                {
                    movingRight = false;
                    movingLeft = true;
                }
            }
            else if (movingLeft)
            {
                position.x -= moveSpeed * Time.deltaTime;
                if (position.x <= leftTarget)
                {
                    movingLeft = false;
                    movingRight = true;
                }
            }

            // The position is a copy of the struct, so the change takes effect only when it is
            // written back.
            transform.position = position;
        }
    }
}
