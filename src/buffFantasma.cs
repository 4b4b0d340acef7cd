/*
 * Turns the player into a ghost: on touch it counts the boost use, marks the first ghost use, and
 * swaps the player for a fantasma clone at the same pose.
 */
using UnityEngine;

[System.Serializable]
public class buffFantasma : MonoBehaviour {
public Transform fantasma ;
public bool activado ;
public buffFantasma () {
activado = true;
}
public void OnTriggerEnter (Collider player) {
if ((player.gameObject.tag == "Player" && activado)){
PlayerPrefs . SetInt("cantUsosBoost", PlayerPrefs . GetInt("cantUsosBoost") + 1);
if (PlayerPrefs . GetInt("primeraVezFantasma") == 0) PlayerPrefs . SetInt("primeraVezFantasma", 1);
// Cleared first, so a second trigger before the destroy at frame end does nothing.
activado = false;
var  fantasmaClon =  (Transform) Instantiate(fantasma, player.transform.position, player.transform.rotation);
(fantasmaClon.GetComponent("movimientoRunner") as movimientoRunner).BOOST = "fantasma";
// Named Player so that lookups by name find the new object.
fantasmaClon.name = "Player";
fantasmaClon.rigidbody.useGravity = false;
Destroy(player.gameObject);
Destroy(gameObject);
}
}
}
