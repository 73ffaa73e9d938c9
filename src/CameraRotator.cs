using UnityEngine;

public class CameraRotator : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {

        //when according to button spin the cin around
        if (Input.GetKey(KeyCode.E))
        {
            // Rotation is per frame, not scaled by deltaTime, so turn speed follows frame rate.
            transform.Rotate(2 * Vector3.down);
        }
        if (Input.GetKey(KeyCode.Q))
        {
            transform.Rotate(2 * Vector3.up);
        }
    }
}
