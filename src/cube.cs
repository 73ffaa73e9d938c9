/*
 * Moves the object one unit along z by rolling it over an edge while an arrow key is held, and on
 * trigger contact destroys the object named "pathar" and loads build index 2. C turns off both
 * movement and the trigger reaction, and V turns them back on. Each roll runs as a Tumble
 * coroutine, and isTumbling keeps a new one from starting until it finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cube : MonoBehaviour
{
    private GameObject pthr;
    private bool motion;
    private bool orb;
    private bool isTumbling;
    public float tumblingDuration = 0.2f;

    // Start is called before the first frame update
    void Start()
    {
        pthr = GameObject.Find("pathar");
        motion = true;
        orb = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.C))
        {
            motion = false;
            orb = false;
        }
        if (Input.GetKeyDown(KeyCode.V))
        {
            motion = true;
            orb = true;
        }

        if (motion)
        {
            Vector3 direction = Vector3.zero;
            if (Input.GetKey(KeyCode.UpArrow))
            {
                // Forward is allowed only while z is below -0.7. Down is checked second, so if
                // both keys are held and down is allowed, down wins.
                if(transform.position.z < -.7)
                {
                    direction = Vector3.forward;
                }
                
            }
            if (Input.GetKey(KeyCode.DownArrow))
            {
                if (transform.position.z > -1.5)
                {
                    direction = Vector3.back;
                }
            }
            if (direction != Vector3.zero && !isTumbling)
            {
                StartCoroutine(Tumble(direction));
            }
        }
    }

    // reaching the exit
    void OnTriggerEnter(Collider other)
    {
        if (orb)
        {

            Destroy(pthr);
            SceneManager.LoadScene(2);
        }
    }
        IEnumerator Tumble(Vector3 direction)
    {
        isTumbling = true;
        Vector3 rotAxis = Vector3.Cross(Vector3.up, direction);
        // The pivot is half a unit down and half a unit toward direction, which is the leading
        // bottom edge of a unit-sized cube.
        Vector3 pivot = transform.position + Vector3.down * .5f
            + direction * .5f;
        Quaternion startRotation = transform.rotation;
        Quaternion endRotation = Quaternion.AngleAxis(90, rotAxis) * startRotation;
        Vector3 startPosition = transform.position;
        Vector3 endPosition = transform.position + direction;
        float rotSpeed = 90 / tumblingDuration; // Degrees per second
        float t = 0;
        while (t < tumblingDuration)
        {
            t += Time.deltaTime;
            transform.RotateAround(pivot, rotAxis, rotSpeed * Time.deltaTime);
            yield return null; // wait to next frame
        }
        // Snaps to the exact 90-degree end pose, because the last frame's step usually overshoots
        // the target.
        transform.rotation = endRotation;
        transform.position = endPosition;
        isTumbling = false;
    }
}
