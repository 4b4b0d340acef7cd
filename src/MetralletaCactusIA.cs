/*
 * Drives a turret-like enemy through an integer state machine checked each frame: 0 idle, 1
 * opening, 3 firing, 2 closing, 4 dying. Sight comes from the VisionPlayer on visor, and Tiempo is
 * the deadline that ends the opening and closing animations. A hard enough hit from the Player
 * forces state 4.
 */
using UnityEngine;

[System.Serializable]
public class MetralletaCactusIA : MonoBehaviour {

public int estado;

//VISION
public Transform visor;
public float fuerza=2000;

public Transform bala;
public Transform explo;
public Transform origen;

private bool loVeo;
public float tiempo=0.4f;
private float Tiempo;

public float tiempoDisparo=0.1f;
private float TiempoDisparo;

public Transform muerte;
public float resistencia=5;

	void Start ()
	{
		Tiempo = tiempo + Time.time;
		TiempoDisparo =  tiempoDisparo + Time.time;
	}
	
	void Update ()
	{
	loVeo = visor.GetComponent<VisionPlayer>().loEstoyViendo;
	
		switch(estado){
		case 0:
			animation.CrossFade("idle");
			
			if(loVeo == true){
			estado = 1;
			Tiempo = tiempo + Time.time;
			}
			
			break;
			
			
		case 1:	//ANIMO DE ENTRADA
			animation.CrossFade("transforme");
			
			// Opening lasts tiempo seconds from the moment the player was spotted, then firing
			// starts without checking sight again.
			if(Tiempo < Time.time) estado = 3;
			
			
			break;
		
		case 2:	//ANIMO DE SALIDA
		animation.CrossFade("destransforme");
		if(Tiempo < Time.time) estado=0;
		
		break;
		case 3:
		animation.CrossFade("ataque");
		
		// Fires at most once per tiempoDisparo seconds, so 0.1 allows ten shots a second, each
		// pushed along origen.up with fuerza.
		if( TiempoDisparo < Time.time){
		TiempoDisparo = tiempoDisparo + Time.time;
		Transform nuevaBala = (Transform) Instantiate(bala, origen.position, Quaternion.Euler(0,0,0));
		nuevaBala.rigidbody.AddForce(origen.up*fuerza);
		
		Instantiate(explo,origen.position, Quaternion.Euler(0,0,0));
		}
		
			if(loVeo == false){
			estado= 2;
			Tiempo = tiempo + Time.time;
			}
			break;
		
		case 4:
		Instantiate(muerte,new Vector3(origen.position.x +1, origen.position.y-0.5f, origen.position.z),Quaternion.Euler(0,0,0));
		Destroy(gameObject);		
		break;
		}
	
	}
	
	void OnCollisionEnter (Collision c) {
	if(c.relativeVelocity.magnitude > resistencia) if(c.gameObject.tag == "Player") estado = 4;
	}
}
