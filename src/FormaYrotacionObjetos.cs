/*
 * Gives each object a random yaw and a uniform scale between minTam and maxTam at start, each
 * switchable on or off.
 */
using UnityEngine;

[System.Serializable]
public class FormaYrotacionObjetos : MonoBehaviour {

	public bool rotacionActiva = true;
	public bool escalaActiva = true;
	public float minTam = 0.5f;
	public float maxTam = 3;
	public void Start () {
		if(rotacionActiva == true){
			Vector3 angulos = transform.rotation.eulerAngles;
			// With int arguments Random.Range excludes the top value, so the yaw is a whole degree
			// from 1 to 349.
			angulos.y = Random.Range(1,350);
			transform.rotation = Quaternion.Euler(angulos); 
		}
		if(escalaActiva == true){
			float escala = Random.Range(minTam,maxTam);
			transform.localScale = new Vector3(escala,escala,escala);
		}
	}
	public void Update () {
	}
}
