/*
 * Spawns a shot at shotSpawn while Space is held, at most once per fireRate seconds.
 */
using UnityEngine;

public class SpaceInvSparare : MonoBehaviour
{

    public GameObject shot;
    public Transform shotSpawn;
    public float fireRate;
    private float nextFire;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Space) && Time.time > nextFire)
        {
            // With fireRate 0.5 and Space held, shots come at most every half second.
            nextFire = Time.time + fireRate;
            Instantiate(shot, shotSpawn.position, shotSpawn.rotation);
        }
    }
}
