/*
 * Holds a public wallCollision flag; nothing in this class reads or sets it.
 */
using UnityEngine;

public class WallCollisionCheck : MonoBehaviour
{
    public bool wallCollision;
}
