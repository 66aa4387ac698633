/*
 * Removes its object two seconds after it appears, or at once when a Player-tagged collider
 * touches it, adding one to the money count shared by all instances.
 */
using UnityEngine;

public class Destroyy : MonoBehaviour
{
    public static int money;
    // Use this for initialization
    void Start()
    {
        Invoke("rekt", 2);
    }

    void rekt()
    {
        Destroy(gameObject);
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.tag == "Player")
        {
            Destroy(gameObject);
            money += 1;
        }

    }
}
