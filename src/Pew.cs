/*
 * Aims a projectile at the Player-tagged object with a random tilt of up to 15 degrees either way,
 * then moves it a tenth of a unit each frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class Pew : MonoBehaviour
{
    float rotation;
    float speedDivisor;
    public Transform target;

    // Use this for initialization
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
        rotation = Random.Range(-15f, 15f);
        speedDivisor = 10;
        transform.LookAt(target);
        // The 90 degree yaw after LookAt swings local left onto the line to the target, so
        // Translate along left heads toward it.
        transform.Rotate(0, 90, rotation);
       
    }

    // Update is called once per frame
    void Update()
    {

        transform.Translate (Vector3.left / speedDivisor);
        if(transform.position.x > 15)
        {
            Destroy(gameObject);
        }

    }
}
