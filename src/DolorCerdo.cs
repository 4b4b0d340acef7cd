/*
 * Detects hits on the pig. A player collision during the hit window opened by CORE_BOSS1 marks a
 * hit, spawns an effect, knocks the player back and takes 15 life. The player leaving contact
 * closes the window.
 */
using System;
using UnityEngine;

[Serializable]
public class DolorCerdo : MonoBehaviour
{
	public Transform exploDolor;
	[NonSerialized]
	public static bool esMomentoParaPegarle;
	[NonSerialized]
	public static bool golpeado;
	public virtual void OnCollisionEnter (Collision c)
	{
		if (c.gameObject.tag == "Player"&&esMomentoParaPegarle)
		{
			golpeado = true;
			Instantiate(exploDolor,c.transform.position,transform.rotation);
			c.rigidbody.AddForce(0,1500,1000);
			CORE_BOSS1.VidaBoss -=15;
		}
	}
	
	public virtual void OnCollisionExit (Collision c)
	{
		if (c.gameObject.tag == "Player")
		{
			golpeado = false;
			esMomentoParaPegarle = false;
		}
	}
}
