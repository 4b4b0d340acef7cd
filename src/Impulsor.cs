/*
 * Launches the player through its trigger: velocity and gravity are cut on entry, then an upward
 * push and a forward boost are applied while inside and again on exit.
 */
using UnityEngine;

[System.Serializable]
public class Impulsor : MonoBehaviour {
public Transform explo ;
public Vector3 velocidad  = new Vector3(1, 0, 1)  ;
public void OnTriggerEnter (Collider c) {
if (c.gameObject.tag == "Player"){
c.rigidbody.velocity = new Vector3(0, 0, 0);
c.rigidbody.useGravity = false;
audio.Play();
}
}
public void OnTriggerStay (Collider c) {
if (c.gameObject.tag == "Player"){
c.rigidbody.AddForce(new Vector3(0, velocidad.y, 0), ForceMode .VelocityChange);
(c.GetComponent("movimientoRunner") as movimientoRunner).boostVelocidad = velocidad.x * 5;
c.rigidbody.useGravity = false;
}
}
public void OnTriggerExit (Collider c) {
if (c.gameObject.tag == "Player"){
c.rigidbody.AddForce(new Vector3(0, velocidad.y, 0), ForceMode .VelocityChange);
c.rigidbody.useGravity = true;
(c.GetComponent("movimientoRunner") as movimientoRunner).boostVelocidad = velocidad.x * 5;
// Gravity comes back, and an explo effect spawns where the player leaves.
Instantiate(explo, c.transform.position, transform.rotation);
}
}
}
