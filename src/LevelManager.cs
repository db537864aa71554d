using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public int levelNumber;

    // Start is called before the first frame update
    void Start()
    {
        levelNumber = GetComponent<SpawnEnemy>().levelNumber;
    }

    // Update is called once per frame
    void Update()
    {
        // Copied every frame so it always mirrors the SpawnEnemy level number.
        levelNumber = GetComponent<SpawnEnemy>().levelNumber;
    }
}
