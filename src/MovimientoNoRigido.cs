/*
 * Moves a character with a CharacterController through a string state machine: "enSuelo" rolls it
 * and walks it right until a jump input, and "iniciarSalto" lifts it with a speed that drops every
 * tiempoSalto seconds until it lands. Each Update first runs the death check, which reads and
 * writes the shared CORE.vida.
 */
using UnityEngine;

public class MovimientoNoRigido : MonoBehaviour
{
	public string estado;
	public Transform zombi;
	public float deathLine = 20;
	public bool muerto = false;
	public Transform puertas;

	Vector3 puertasPos = new Vector3(0,0,0);
	public Transform CuerpoMuerto;
	public bool InputSalto = false;
	public float velocidadRotacion = 10, velocidadBaseDelante = 5;
	float velocidadSaltoAux = 10;
	public float velocidadSalto = 1;
	public float tiempoSalto = 2;
	float TiempoSalto;
	
	
	int tiempoEnAireAcumulable;
	int tiempoEnAireAux;
	int tiempoMaxAire;
	
	
	void Start ()
	{
		// Keeps the starting jump speed so that landing can restore it.
		velocidadSaltoAux = velocidadSalto;
	
	}
	
	//estoy muerto?
	void estamosMuertos(){
		
		if (gameObject.transform.position.y < deathLine) {
			CORE.vida=0;
			print ("ok"); 
		}
			
		// muerto is tested before it is set, so the corpse and puertas spawn one frame after vida
		// drops below 1; puertas always appears at the origin.
		if (muerto) {
			Instantiate (CuerpoMuerto, transform.position, transform.rotation);
			Instantiate (puertas, puertasPos, Quaternion.identity);
			Destroy (gameObject);
		}
	
		if(CORE.vida<1){
			muerto=true;
		}		
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		
		estamosMuertos();
			//control del personaje
			CharacterController c = GetComponent(typeof(CharacterController)) as CharacterController;
		
		//segun si estoy en el aire o no, sumo actualizo el tiempoenaire
		if(!c.isGrounded){
			// Counts air time only on frames that fall within 0.01 s after a whole second, so
			// roughly one tick per second, depending on frame timing.
			if(Time.timeSinceLevelLoad%1<0.01f){
				tiempoEnAireAcumulable++;
				tiempoEnAireAux++;			
			}	
			
		}else{
			if(tiempoEnAireAux>tiempoMaxAire)tiempoMaxAire=tiempoEnAireAux;
			tiempoEnAireAux=0;
			
		}
		
		
		

		
		switch (estado) {
				case "enSuelo":
				zombi.animation.CrossFade ("idle");
				Quaternion newRotSuelo = transform.rotation;
				Vector3 vecSuelo = newRotSuelo.eulerAngles;
				vecSuelo.z = transform.rotation.eulerAngles.z - velocidadRotacion;
				newRotSuelo.eulerAngles = vecSuelo;
				transform.rotation = newRotSuelo;
				c.SimpleMove (Vector3.right * velocidadBaseDelante / 10);
				
				if(Input.GetAxis("Vertical")>0)
					InputSalto=true;
				else
					InputSalto=false;
					
			
				if (c.isGrounded)
				if(InputSalto||Input.touchCount>0){
					TiempoSalto=Time.timeSinceLevelLoad+tiempoSalto;
					estado="iniciarSalto";
				}
				break;
				case "iniciarSalto":
				zombi.animation.CrossFade ("jump");
				c.SimpleMove (Vector3.right * velocidadBaseDelante / 10);
				print (Vector3.right * velocidadBaseDelante / 10);
		
				//iniciar logica de gravedad
				Quaternion newRot = transform.rotation;
				Vector3 vec = newRot.eulerAngles;
				vec.z = transform.rotation.eulerAngles.z - velocidadRotacion*0.5f;
				newRot.eulerAngles = vec;
				transform.rotation = newRot;
				
				if(TiempoSalto < Time.timeSinceLevelLoad){
					TiempoSalto=tiempoSalto+Time.timeSinceLevelLoad;		
					velocidadSalto-=1;
					if(c.isGrounded){
						estado="enSuelo";		
						velocidadSalto=velocidadSaltoAux;
					}
					
				}
				
				// Rises at velocidadSalto/10 units per second: with the default of 1 that is 0.1
				// up, then 0 after one tiempoSalto, then falling.
				c.Move (new Vector3 (0, velocidadSalto/10, 0) * Time.deltaTime);
				break;
		}	
		
	}
}
