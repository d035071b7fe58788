/*
 * Update only stores the last arrow direction, and Move, started after 0.3 s and repeated every
 * 0.3 s, shifts the object one unit that way.
 */
using UnityEngine;

public class movimentoSnake : MonoBehaviour
{
    Vector2 dir = Vector2.right;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Move", 0.3f, 0.3f);
    }

    // Update is called once per frame
    void Update()
    {
        // When several arrows are held, the first in this order wins: right, down, left, up.
        if (Input.GetKey(KeyCode.RightArrow))
            dir = Vector2.right;
        else if (Input.GetKey(KeyCode.DownArrow))
            dir = -Vector2.up;
        else if (Input.GetKey(KeyCode.LeftArrow))
            dir = -Vector2.right;
        else if (Input.GetKey(KeyCode.UpArrow))
            dir = Vector2.up;
    }

    void Move()
    {
        transform.Translate(dir);
    }

    public float minimaX;
    public float massimaX;
    public float minimaY;
    public float massimaY;
}
