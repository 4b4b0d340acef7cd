/*
 * Moves the pig through timed states kept in the static estado, which other scripts read. Idle
 * picks a random next state when its time ends. Dash sets Excavar.colisionPared until it ends in
 * distraido. A hit turns distraido into dolor, and every path leads back to idle.
 */
using System;
using UnityEngine;

[Serializable]
public class CerdoIa : MonoBehaviour
{
	public float Tiempo;
	[NonSerialized]
	public static string estado = "idle";
	[NonSerialized]
	public static bool meGolpearon;
	public float tiempoIdle =5;
	public float tiempoDash = 5;
	public float tiempoDistraido = 5;
	public float tiempoDolor = 5;
	public virtual void Start ()
	{
		Tiempo = Time.time + tiempoIdle;
	}
	
	public virtual void Update ()
	{
		switch (estado)
		{
			case "idle":
				meGolpearon = false;
				animation.CrossFade("MiraCamara");
				if(Time.time>Tiempo)
				{
					// Random.value is in [0,1], so this gives 0, 1 or 2. It gives 3 only when the
					// value is exactly 1, and that case falls to the else branch.
					int random = (int)(UnityEngine.Random.value*3);
					if(random == 1)
					{
					    estado ="dash";
						Tiempo = Time.time + tiempoDash;
					}
					else if(random == 2)
					{
						estado ="distraido";
						Tiempo = Time.time + tiempoDistraido;
					}
					else
					{
						estado ="idle";
						Tiempo = Time.time + tiempoIdle;
					}
				}
			break;
			
			case "dash":
				Excavar.colisionPared = true;
				animation.CrossFade("dash");
			    if(Time.time>Tiempo)
				{
					Excavar.colisionPared = false;
					estado ="distraido";
					Tiempo = Time.time + tiempoDistraido;
				}
			break;
			
			case "distraido":
				animation.CrossFade("idle");
			    if(meGolpearon)
				{
					estado ="dolor";
					Tiempo = Time.time + tiempoDolor;
				}
				if(Time.time>Tiempo)
				{
					// Tiempo is left in the past here, so idle picks a new state on its very next
					// frame.
					estado ="idle";
				}
			break;
			
			case "dolor":
				animation.CrossFade("dolor");
				if(Time.time>Tiempo)
				{
					estado = "idle";
				}
			break;
		}
	}
}
