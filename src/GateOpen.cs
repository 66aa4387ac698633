/*
 * Destroys the linked gate object as soon as any collider leaves this object's trigger.
 */
using UnityEngine;

public class GateOpen : MonoBehaviour {
    public GameObject gate;

	void OnTriggerExit2D() {
        Destroy(gate);
	}
}
