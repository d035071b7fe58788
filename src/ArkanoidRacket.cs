using UnityEngine;

public class ArkanoidRacket : MonoBehaviour
{
    public float speed=10;

    private void FixedUpdate()
    {
        float axis=Input.GetAxisRaw("Horizontal");
        // Raw axis is -1, 0 or 1, so the racket moves at full speed or stops.
        this.GetComponent<Rigidbody2D>().velocity= Vector2.right*axis*speed;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
