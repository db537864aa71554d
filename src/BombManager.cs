using UnityEngine;
using UnityEngine.UI;

public class BombManager : MonoBehaviour
{
    public int bombCount;
    public Text text;

    // Start is called before the first frame update
    void Start()
    {
        // Every scene start resets the count to 10.
        bombCount = 10;
    }

    // Update is called once per frame
    void Update()
    {
        // Updates the label every frame from bombCount.
        text.GetComponent<Text>().text = "FARTS: " + bombCount;
    }
}
