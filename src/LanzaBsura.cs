/*
 * Spawns one of five prefabs at this object's position on a timer and pushes each one with a fixed
 * force plus a random one. Update instantiates the chosen prefab into basura, and FuerzaRandom
 * then pushes that same instance, so it must run right after spawning.
 */
using UnityEngine;

public class LanzaBsura : MonoBehaviour {
	public Vector3 fuezaFija = new Vector3(0,100,0);
	public Vector3 randomFuerza = new Vector3(100,100,100);
	
	public float tiempo = 0.3f;
	public float randomTiempo = 1;
	private float Tiempo;
	public Transform cosa1;
	public Transform cosa2;
	public Transform cosa3;
	public Transform cosa4;
	public Transform cosa5;
	private Transform basura;
	// Use this for initialization
	public virtual void Start () {
		Tiempo = Time.time+tiempo;
	}
	public virtual void FuerzaRandom(){
		float v = Random.value;
		int signo1 = 1,signo2 = 1,signo3 = 1;
		if(v<0.5f) signo1 = 1;
		else signo1 = -1;
		v = Random.value;
		if(v<0.5f) signo2 = 1;
		else signo2 = -1;
		v = Random.value;
		if(v<0.5f) signo3 = 1;
		else signo3 = -1;
		
		// Each axis gets a magnitude from 0 up to its randomFuerza component, with a random sign.
		Vector3 fuerzaRandom = new Vector3(Random.value * randomFuerza.x* signo1,Random.value * randomFuerza.y* signo2,Random.value * randomFuerza.z* signo3);
		basura.rigidbody.AddForce(fuezaFija+fuerzaRandom);
	}
	// Update is called once per frame
	public virtual void Update () {
		if(Tiempo < Time.time){
			// With the defaults the first spawn comes after 0.3 s, and later spawns come every 0.3
			// + 1 = 1.3 s, because randomTiempo is added as it stands.
			Tiempo = Time.time+tiempo+randomTiempo;
			// r runs from 0 to 4, or 5 only when Random.value is exactly 1; both 0 and 5 go to
			// default, so cosa5 is picked about twice as often as each of the others.
			int r = (int)(Random.value*5);
			switch(r){
				case 1:{
					basura = (Transform)(Instantiate(cosa1, transform.position, transform.rotation));	break;	
				}
				case 2:{
					basura = (Transform)(Instantiate(cosa2, transform.position, transform.rotation));	break;	
				}
				case 3:{
					basura = (Transform)(Instantiate(cosa3, transform.position, transform.rotation));	break;	
				}
				case 4:{
					basura = (Transform)(Instantiate(cosa4, transform.position, transform.rotation));	break;	
				}
				default:{
					basura = (Transform)(Instantiate(cosa5, transform.position, transform.rotation));	break;	
				}
			}
			FuerzaRandom();
		}
	}
}
