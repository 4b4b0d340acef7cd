/*
 * Spawns a landing effect, placed distancia below this object, when it hits a Suelo-tagged
 * collider, and picks the effect by impact speed; the two stronger levels also play the camera's
 * animation.
 */
using UnityEngine;

[System.Serializable]
public class CaerAlSuelo : MonoBehaviour {

	public void Start () {
		camara =GameObject.Find("Main Camera").transform;
	}

	public float magnitud1 = 1;
	public float magnitud2 = 3;
	public float magnitud3 = 12;
	public Transform explo1;
	public Transform explo2;
	public Transform explo3;
	public float distancia = -1;
	
	public Transform camara;
	public void OnCollisionEnter(Collision c){
		
		Vector3 pos;
		pos = new Vector3(this.transform.position.x,this.transform.position.y+distancia, this.transform.position.z);
		
		if(c.gameObject.tag == "Suelo"){
			// Thresholds are tested from the highest down, so with the defaults an impact speed of
			// 5 plays explo2 and the camera, while 1 or less spawns nothing.
			if(c.relativeVelocity.magnitude > magnitud3){
				camara.animation.Play();
				Instantiate(explo3, pos, Quaternion.EulerAngles(0,0,0 ) );
			}
			else if(c.relativeVelocity.magnitude > magnitud2){
				camara.animation.Play();
				Instantiate(explo2, pos, Quaternion.EulerAngles(0,0,0 ) );
			}
			else if(c.relativeVelocity.magnitude > magnitud1){
				Instantiate(explo1, pos, Quaternion.EulerAngles(0,0,0 ) );
				
			}
		}
	}

}
