/*
 * Moves a bullet up each physics step and destroys it at the top of the screen, or on touching an
 * Enemy (also destroyed) or a Base.
 */
using UnityEngine;

public class BulletSpaceInvaders : MonoBehaviour
{
    private Transform bullet;
    public float speed;

    void Start()
    {
        this.bullet = this.GetComponent<Transform>();
    }

    private void FixedUpdate()
    {
        // The step is a fixed distance per FixedUpdate and is not scaled by time.
        this.bullet.position += Vector3.up * speed;
        if (Camera.main.WorldToScreenPoint(this.bullet.position).y >= Screen.height)
            Destroy(this.gameObject);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            Destroy(other.gameObject);
            Destroy(this.gameObject);
        }
        else if (other.tag == "Base")
        {
            Destroy(this.gameObject);
        }
    }
}
