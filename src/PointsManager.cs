using UnityEngine;

/// <summary>
/// A value that other components set and read. This class only holds it.
/// </summary>
public class PointsManager : MonoBehaviour
{
    public int totalPoints;
}
