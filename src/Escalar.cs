/*
 * Grows this object evenly on all axes and destroys it once its x scale passes limiteEscala.
 */
using UnityEngine;

[System.Serializable]
public class Escalar : MonoBehaviour {

	public float tiempo = 1;
	public float Tiempo = 0;

	public float VelEscala = 0.1f; // velocidad de escala
	
	public float limiteEscala = 10; 

	public void Start () {
		Tiempo = Time.time + tiempo ;
		
	}
	public void Update () {
		// Tiempo moves to now plus tiempo on every pass, so with a positive tiempo this runs each
		// frame; scale 1 growing by 0.1 per frame passes 10 after about 91 frames.
		if(Time.time < Tiempo ){
			Tiempo = Time.time + tiempo ;
			Vector3 escala = transform.localScale;
			escala.x = escala.x + VelEscala;
			escala.y = escala.y + VelEscala;
			escala.z = escala.z + VelEscala;
			transform.localScale = escala;

		}
		if(limiteEscala < transform.localScale.x){
			Destroy(this.gameObject);
		}
	}
}
