/*
 * Makes a human flee the player. Each frame it mirrors its model along z to face the player's side
 * on x. In Ocioso it waits until the player is within distanciaReaccion; in Miedoso it runs away
 * along x until the player is farther off. In Dolor, entered on contact with the player, it runs
 * away twice as fast for tiempoDolor seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class HumanoIA : MonoBehaviour
{
	public estados estado;
	public bool direccion = true;
	public float velocidad = 2;
	private float direccionOriginal;
	public Transform Player;
	public float distanciaReaccion = 10;
	public int rotInicial = 90;
	public float tiempoDolor = 1;
	public float TiempoDolor;
	
	public virtual void Start ()
	{
		// The starting z scale is saved so that flipping keeps its size: a scale of 2 becomes 2 or
		// -2.
		direccionOriginal = transform.localScale.z;
		Player = GameObject.Find("Player").transform;
		var newRotation = transform.rotation;
		Vector3 angulos = newRotation.eulerAngles;
		angulos.y = rotInicial;
		newRotation.eulerAngles = angulos;
		transform.rotation = newRotation;
		TiempoDolor = Time.time+tiempoDolor;
	}
	
	public virtual void Update ()
	{
		if(Player==null)
			Player = GameObject.Find("Player").transform;
		float distanciaX = Player.position.x-transform.position.x;
		// A player at exactly the same x counts as being on the left.
		if (distanciaX <= 0)
			direccion = false;
		else
			direccion = true;
		Vector3 escala = transform.localScale;
		if (direccion == true)
			escala.z = direccionOriginal;
		else
			escala.z = -direccionOriginal;
		transform.localScale = escala;
		Vector3 vel;
		switch (estado)
		{
			case estados.Ocioso:
				animation.CrossFade("idle");
				if (Vector3.Distance(Player.position,transform.position) < distanciaReaccion)
					estado = estados.Miedoso;
				break;
			case estados.Miedoso:
				animation.CrossFade("run");
				vel = rigidbody.velocity;
				// When direccion is true the player is to the right, so the negative x velocity
				// carries it away to the left.
				if (direccion == true)
				{
					vel.x = -velocidad;
				}
				else
				{
					vel.x = velocidad;
				}
				rigidbody.velocity = vel;
				if (Vector3.Distance(Player.position,transform.position) > distanciaReaccion)
					estado = estados.Ocioso;
				break;
			
			case estados.Dolor:
				animation.CrossFade("golpeado");
				vel = rigidbody.velocity;
				if (direccion == true)
				{
					vel.x = -velocidad*2;
				}
				else
				{
					vel.x = velocidad*2;
				}
				rigidbody.velocity = vel;
				if (TiempoDolor < Time.time )
					estado = estados.Ocioso;
				break;
		}
	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			TiempoDolor = Time.time+tiempoDolor;
			estado = estados.Dolor;
		}
	}
}
