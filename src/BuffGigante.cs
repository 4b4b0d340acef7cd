/*
 * Applies the giant boost on contact and records the use, and the first pickup, in PlayerPrefs. It
 * then replaces the player with a gigante clone whose movimientoRunner BOOST is Gigante, and
 * destroys the old player and this pickup.
 */
using System; 
using UnityEngine;


[System.Serializable]
public class BuffGigante : MonoBehaviour {
	public Transform gigante;
	public bool activado = true;
	public void OnTriggerEnter(Collider player){
		if ( player.gameObject.tag=="Player" && activado== true) {
			PlayerPrefs.SetInt("cantUsosBoost", PlayerPrefs.GetInt("cantUsosBoost") + 1);
			if (PlayerPrefs.GetInt("primeraVezGigante")==0) {
				PlayerPrefs.SetInt("primeraVezGigante", 1);
			}
			activado= false;
			Transform clone = (Transform)Instantiate(gigante, player.transform.position, player.transform.rotation);
			(clone.GetComponent(typeof(movimientoRunner)) as movimientoRunner).BOOST = "Gigante";
			// The Player name lets later GameObject.Find("Player") calls, such as those in CORE,
			// reach the clone.
			clone.name = "Player";
			Destroy(player.gameObject);
			Destroy(this.gameObject);
		}
	}
}
