/*
 * Damages the player on contact. OnTriggerEnter, on a Player-tagged collider, spawns soltarVida
 * copies near the Zombie transform and sets aplicar. Update then subtracts cantidad from the
 * static vida of CORE, or of COREBoss when isBoss is set. One-shot damage hits once, clears
 * aplicar and, if DesapareceLuegoDeDaniar is set, destroys this object. OnTriggerStay plays jump
 * on the object named Zombie1 and starts this object's audio if it is idle.
 */
using UnityEngine;

[System.Serializable]
public class AplicarDanio : MonoBehaviour {

	public void Start () {
		if(autoBusqueda==true)
			Zombie = GameObject.Find("Player").transform;
		// TiempoDanio holds the next time continuous damage may land, so no continuous hit comes
		// sooner than tiempoDanio after Start.
		TiempoDanio = tiempoDanio + Time.time;
	}
	public bool danioContinuo;
	public float cantidad = 1;
	private bool aplicar;
	public bool DesapareceLuegoDeDaniar = true;
	public Transform Zombie;
	public bool autoBusqueda;
	public bool isBoss;
	public bool isBoss2;
	public void Update () {
		if(Zombie== null) //BUSCO AL PLAYER PORQUE NO LO ENCONTRO EN EL START
			Zombie = GameObject.Find("Player").transform;

		//Aplica el daño
		if(aplicar == true){
				Time.timeScale = 1;
			
				// Continuous damage never clears aplicar, so it keeps hurting once every tiempoDanio
				// after the first contact.
				if(danioContinuo==true){
					if(isBoss==true && TiempoDanio < Time.time){
						TiempoDanio = tiempoDanio + Time.time;
						// The cast truncates, so vida 3 minus cantidad 1.5 gives 1.5, which is
						// stored as 1.
						COREBoss.vida = (int)(COREBoss.vida - cantidad);
						Instantiate(heridaZombie,this.transform.position,this.transform.rotation);
					}else if(TiempoDanio < Time.time ){ 
						TiempoDanio = tiempoDanio + Time.time;
						CORE.vida = (int)(CORE.vida - cantidad);
						Instantiate(heridaZombie,this.transform.position,this.transform.rotation);
					}
					
				}else{
					if(isBoss==true){
						COREBoss.vida = (int)(COREBoss.vida - cantidad);
						Instantiate(heridaZombie,this.transform.position,this.transform.rotation);
						aplicar = false;
						if(DesapareceLuegoDeDaniar == true)
							Destroy(this.gameObject);
					}else{
						CORE.vida = (int)(CORE.vida - cantidad);
						Instantiate(heridaZombie,this.transform.position,this.transform.rotation);
						aplicar = false;
						if(DesapareceLuegoDeDaniar == true)
							Destroy(this.gameObject);
					}
				}
				
				  
		}
	}

	public void OnTriggerEnter(Collider c){
		if(c.tag== "Player"){ 
			// The loop runs once for each whole step below cantidad, so cantidad 1.5 spawns two
			// copies.
			for(int i = 0; i < cantidad; i++)
				Instantiate(soltarVida,Zombie.position + new Vector3(-5,3,-1),Quaternion.Euler(0,0,0) );
			aplicar = true;
		}
	}
	public void OnTriggerStay(Collider c){
		if(c.tag== "Player"){ 
			Transform zom1 = GameObject.Find("Zombie1").transform;
			zom1.animation.CrossFade("jump");
			if(!audio.isPlaying)
				audio.Play();
		}
	}
		public float tiempoDanio = 0.1f;
	public float TiempoDanio = 0.1f;
	public Transform heridaZombie;
	public Transform soltarVida;
}
