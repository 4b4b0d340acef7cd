/*
 * Swings this object back and forth and carries a touching player along with it, returning the
 * player under the CORE object when contact ends.
 */
using UnityEngine;

[System.Serializable]
public class Columpio : MonoBehaviour {
	public bool direccion = true;
	public float velX;
	public float velY;
	public float velZ; 
	
	public float tiempo = 0.5f;
	private float Tiempo;
	public void Start () {
		Tiempo = Time.time + tiempo;
	}
	public void Update () {
		if(Time.time > Tiempo){
			// The first leg lasts tiempo and later legs twice that, so with 0.5 the swing goes 0.5
			// s out and then 1 s across, staying centred on the start angle.
			Tiempo = Time.time + tiempo*2;
			direccion = !direccion; 
		}
		if(direccion){
			transform.Rotate(new Vector3(velX,velY,velZ)* Time.deltaTime);
		}else{
			transform.Rotate(new Vector3(-velX,-velY,-velZ)* Time.deltaTime);
		}
	}
	
	public void OnCollisionEnter(Collision c){
		if(c.gameObject.tag == "Player"){
		c.transform.parent = transform;
		}
	}
	public void OnCollisionExit(Collision c){
		if(c.gameObject.tag == "Player" ){
		c.transform.parent = GameObject.Find("CORE").transform;
		}
	}
}
