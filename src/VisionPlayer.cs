/*
 * Keeps loEstoyViendo true while the player collider is inside its trigger.
 */
using UnityEngine;

[System.Serializable]
public class VisionPlayer : MonoBehaviour {
public bool loEstoyViendo ;
public void OnTriggerStay (Collider c) {
if (c.tag == "Player")loEstoyViendo = true;
}
public void OnTriggerExit (Collider c) {
if (c.tag == "Player")loEstoyViendo = false;
}
}
