/*
 * When the player is in this trigger, spawns one random prefab from posiblesPlataformas
 * offsetPlataformas units further along x, then disables this script.
 */
using UnityEngine;

[System.Serializable]
public class CreadorSiguientePlataforma : MonoBehaviour {

	public void Start () {
		yaCreada = false;
	}
	public void Update () {	}
	
	public Transform[] posiblesPlataformas;
	private int r;
	public float offsetPlataformas = 5;
	
	public void OnTriggerStay(Collider c){ 
		// yaCreada limits this to a single spawn even while the trigger keeps reporting the player
		// inside.
		if(c.tag == "Player" && yaCreada == false){
			yaCreada = true;
			r = Random.Range(0, posiblesPlataformas.Length);
			Instantiate(posiblesPlataformas[r], new Vector3(this.transform.position.x+offsetPlataformas, this.transform.position.y, this.transform.position.z), this.transform.rotation);
			//desactivo el creador de la siguiente plataforma para que no genere infinitas plataformas
			(this.gameObject.GetComponent(typeof(CreadorSiguientePlataforma)) as CreadorSiguientePlataforma).enabled = false;
		}
	}

	public bool yaCreada;
}
