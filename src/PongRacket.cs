/*
 * Drives a paddle vertically from a configurable input axis by setting its body's velocity each
 * physics step.
 */
using UnityEngine;

public class PongRacket : MonoBehaviour
{
    public float speed = 30;

    public string axis = "Vertical";

    private void FixedUpdate()
    {
        float value = Input.GetAxisRaw(this.axis);
        this.GetComponent<Rigidbody2D>().velocity = new Vector2(0, value) * speed;
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

}
