/*
 * Magnet pickup: on touch it counts the boost use, marks the first magnet use, and swaps the
 * player for an ImanPlayer clone at the same pose with BOOST set to Iman.
 */
using UnityEngine;

[System.Serializable]
public class buffIman : MonoBehaviour {
public Transform ImanPlayer ;
public bool activado ;
public buffIman () {
activado = true;
}
public void OnTriggerEnter (Collider player) {
if ((player.gameObject.tag == "Player" && activado)){
PlayerPrefs . SetInt("cantUsosBoost", PlayerPrefs . GetInt("cantUsosBoost") + 1);
if (PlayerPrefs . GetInt("primeraVezIman") == 0) PlayerPrefs . SetInt("primeraVezIman", 1);
activado = false;
var  imanClon =  (Transform) Instantiate(ImanPlayer, player.transform.position, player.transform.rotation);
(imanClon.GetComponent("movimientoRunner") as movimientoRunner).BOOST = "Iman";
// Named Player so that lookups by name find the replacement.
imanClon.name = "Player";
Destroy(player.gameObject);
Destroy(gameObject);
}
}
}
