using UnityEngine;

public class Endgame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // One degree per axis per frame, so spin speed follows frame rate.
        Vector3 speedr = new Vector3(1,1,1); // speed of spinning when cube reaches the exit.
        transform.Rotate(speedr); // sprinning
    }
}
