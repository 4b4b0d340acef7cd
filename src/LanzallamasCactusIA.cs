/*
 * Runs a flamethrower cactus as an integer state machine. Idle (0) starts transforming (1) when
 * VisionPlayer reports the player, then attacks with the flame on (3) after tiempo seconds. When
 * the player leaves sight it untransforms (2) and returns to idle. A player collision faster than
 * resistencia sets state 4, which spawns the death object and destroys the cactus.
 */
using System;
using UnityEngine;

[Serializable]
public class LanzallamasCactusIA : MonoBehaviour
{
	public int estado;
	public Transform visor;
	public float fuerza = 2000;
	public Transform Flama;
	public Transform explo;
	public Transform origen;
	private bool loVeo;
	private float Tiempo;
	public float tiempo = 0.4f;
	public Transform muerte;
	public float resistencia = 5;
	public virtual void Start ()
	{
		Tiempo = tiempo+Time.time;
	}
	
	public virtual void Update ()
	{
		// The sight flag is read fresh every frame, before the switch, so each state acts on the
		// current value.
		loVeo = ((VisionPlayer)visor.GetComponent(typeof(VisionPlayer))).loEstoyViendo;
		switch(estado)
		{
			case 0:
				 animation.CrossFade("idle");
				 if(loVeo)
				 {
				 	estado = 1;
					Tiempo = tiempo+Time.time;
				 }
				break;
			case 1:
				animation.CrossFade("transforme");
				if(Tiempo < Time.time)
				{
					estado = 3;
				}
			break;
			case 2:
				animation.CrossFade("destransforme");
				Flama.active = false;
				if(Tiempo < Time.time)
				{
					estado = 0;
				}
			break;
			case 3:
				animation.CrossFade("ataque");
				Flama.active = true;
				if(!loVeo)
				{
					estado = 2;
					Tiempo = tiempo+Time.time;
				}
			break;
			case 4:
			  // The death object is placed 1 unit right of origen and 0.5 below it.
			  Instantiate(muerte,new Vector3(origen.position.x+1,origen.position.y-0.5f,origen.position.z),Quaternion.Euler(0,0,0));
			  Destroy(gameObject);
			break;
			case 5:
			break;
		}
	}
	
	public virtual void OnCollisionEnter (Collision c)
	{
		if (c.relativeVelocity.magnitude > resistencia)
		{
			if (c.gameObject.tag == "Player")
			estado = 4;
		}
	}
}
