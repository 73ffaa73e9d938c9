using UnityEngine;

public class Colorchange : MonoBehaviour
{
    public Material[] materials;
    public Renderer Rend;
    private bool color;
    // Start is called before the first frame update
    void Start()
    {
        // Element 0 is the moving colour and element 1 the stopped colour; the array needs at
        // least two.
        Rend.sharedMaterial = materials[0];
        color = true;
    }

    // Update is called once per frame
    void Update()
    {
        // when click c its convert to non spinning object to easly manage
        if (Input.GetKey(KeyCode.C))
        {
            // GetKey, not GetKeyDown, so holding C keeps the stopped mode; if both keys are held V
            // wins.
            color = false;
        }

        // when click v its convert to spinning object to move towards exit.
        if (Input.GetKey(KeyCode.V))
        {
            color = true;
        }


        // matching the change of colors
        if (color == false)
        {
            // Reassigned every frame; sharedMaterial changes the material asset shared by all
            // renderers using it.
            Rend.sharedMaterial = materials[1];
        }
        else
        {
            Rend.sharedMaterial = materials[0];

        }


    }
}
