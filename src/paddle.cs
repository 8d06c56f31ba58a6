using UnityEngine;

public class paddle : MonoBehaviour
{
    public float speed = 5f; // Default speed of the paddle
    public bool paddle1; //used to see if this class is attached to paddle1 or 2

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //making paddle 1 under our control
        if (paddle1)
        {
            // The axis value scales speed, so analogue input gives proportional movement;
            // deltaTime keeps it frame-rate independent.
            transform.Translate(0, Input.GetAxis("Control1") * speed * Time.deltaTime, 0);

        }
        else
        {
            transform.Translate(0, Input.GetAxis("Control2") * speed * Time.deltaTime, 0);

        }

    }
}
