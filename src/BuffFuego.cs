/*
 * Applies the fire boost on contact and counts the use, and the first pickup, in PlayerPrefs. It
 * then swaps the player for a fuego clone whose movimientoRunner BOOST is fuego, and destroys the
 * old player and this pickup.
 */
using System; 
using UnityEngine;


[System.Serializable]
public class BuffFuego : MonoBehaviour {
	public Transform fuego;
	public bool activado = true;
	public void OnTriggerEnter(Collider player){
		if (player.gameObject.tag=="Player" && activado== true) {
			PlayerPrefs.SetInt("cantUsosBoost", PlayerPrefs.GetInt("cantUsosBoost") + 1);
			if (PlayerPrefs.GetInt("primeraVezFuego")==0) {
				PlayerPrefs.SetInt("primeraVezFuego", 1);
			}
			activado= false;
			Transform clone = (Transform)Instantiate(fuego, player.transform.position, player.transform.rotation);
			(clone.GetComponent(typeof(movimientoRunner)) as movimientoRunner).BOOST = "fuego";
			// Naming the clone Player lets lookups by that name, as in CORE and AplicarDanio, find
			// the new object.
			clone.name = "Player";
			Destroy(player.gameObject);
			Destroy(this.gameObject);
		}
	}
}
