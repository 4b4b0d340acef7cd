/*
 * Moves a player-driven body in physics steps and caps its upward speed at 7. Any touch or a
 * positive Vertical axis sets the jump flag. Sideways speed along z comes from the Horizontal axis
 * or from the accelerometer, depending on teclado. The collision callbacks keep enSuelo and the
 * head animation in step with ground contact, and each jump made on the ground also spawns a
 * particle attached to the body and plays a random taunt.
 */
using UnityEngine;

[System.Serializable]
public class MovimientoBoss1 : MonoBehaviour {

public bool muerto;
public Transform CuerpoMuerto;
[System.NonSerialized]
public static bool salto;
public bool teclado;
public float velocidad = 100.0f;
public float velocidadSaltox = 200.0f;
public float velocidadSaltoy = 200.0f;
public Transform camara;
public Transform particulaSalto;
public float valMinSonido = 1.0f;
public float valMaxSonido = 2.0f;
public AudioClip audioTaunt1;
public AudioClip audioTaunt2;
public AudioClip audioTaunt3;
public AudioClip audioTaunt4;
public AudioClip audioTaunt5;
public AudioClip audioTaunt6;
private bool enSuelo;
public Transform cabeza;

void FixedUpdate () {
	if(transform.rigidbody.velocity.y > 7 ) {
	Vector3 velocidadLimitada = transform.rigidbody.velocity;
	velocidadLimitada.y = 7;
	transform.rigidbody.velocity = velocidadLimitada;
	}

	if(muerto){
	Instantiate(CuerpoMuerto,transform.position,transform.rotation);
	Destroy(gameObject);
	}

	if( Input.touchCount <= 0){
	
	 if (Input.GetAxis("Vertical")>0) salto= true; else salto = false;
	
	}
	else salto =  true;
	
	
	if(enSuelo == true){
	// Force is added on every physics step while both flags hold; OnCollisionExit clears them once
	// the body leaves the Suelo contact.
	if(salto == true){
	rigidbody.AddForce(new Vector3(0,velocidadSaltoy,0));
	Transform newJump = (Transform) Instantiate(particulaSalto, transform.position, Quaternion.identity);
	newJump.parent =  transform;
	PlaySoundTaunt();
	}
	}
	

	
	if(teclado){
	Vector3 nuevaVelocidad = rigidbody.velocity;
	nuevaVelocidad.z = Input.GetAxis("Horizontal") * velocidad;
	rigidbody.velocity = nuevaVelocidad;
	}
	else{
	Vector3 nuevaVelocidad = rigidbody.velocity;
	nuevaVelocidad.z = Input.acceleration.x * velocidad;
	rigidbody.velocity = nuevaVelocidad;
	}
}

void OnCollisionStay (Collision c) {
	 cabeza.animation.CrossFade("idle");
	
	 if (c.gameObject.tag == "Suelo") enSuelo= true;
}
 
void OnCollisionExit (Collision c) {
salto = false;
if (c.gameObject.tag == "Suelo") enSuelo= false;

cabeza.animation.CrossFade("jump");
}

void PlaySoundTaunt () {
	// Picks a clip from a value between 0 and 6: 2.4 selects audioTaunt2, while anything below 1
	// falls to audioTaunt6.
	var randSound=Random.value*6;
		if(randSound>=1 && randSound<2){
			audio.clip = audioTaunt1;
		}
		else if(randSound>=2 && randSound<3){
			audio.clip = audioTaunt2;
		}
		else if(randSound>=3 && randSound<4){
			audio.clip = audioTaunt3;
		}
		else if(randSound>=4 && randSound<5){
			audio.clip = audioTaunt4;
		}
		else if(randSound>=5 && randSound<6){
			audio.clip = audioTaunt5;
		}
		else{
			audio.clip = audioTaunt6;
		}
		audio.pitch = (valMaxSonido - valMinSonido) * Random.value + valMinSonido;
		audio.Play();
		}
}
