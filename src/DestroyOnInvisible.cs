/*
 * Destroys its object as soon as no camera renders it anymore.
 */
using UnityEngine;

public class DestroyOnInvisible : MonoBehaviour
{
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
