/*
 * Plays a timed boss intro. Start sets an end time tiempoTermino seconds ahead and starts a
 * coroutine that plays six one-shot sounds, each after its own delay. Once the end time has
 * passed, Update passes etapaSig to LOADSCREEN and loads the LoadScreen level when it has fully
 * streamed.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class BossIntro : MonoBehaviour
{
	public float tiempoTermino = 15;
	private float TiempoTermino;
	public AudioClip sonido1;
	public AudioClip sonido2;
	public AudioClip sonido3;
	public AudioClip sonido4;
	public AudioClip sonidoExplo;
	public string etapaSig = "EtapaBoss1";
	public float tiempo1 = 8;
	public float tiempo2 = 1f;
	public float tiempo3 = 0.4f;
	public float tiempo4 = 1f;
	public float tiempo5 = 1f;
	public float tiempo6 = 8f;
	public virtual void Start ()
	{
		// The end time is absolute game time, so with the default of 15 the intro ends 15 seconds
		// after Start.
		TiempoTermino = tiempoTermino + Time.time;
		StartCoroutine(sonido());
	}
	
	public virtual void Update ()
	{
		// This stays true every frame after the deadline, so the load is tried again each frame
		// until LoadScreen's stream progress reaches 1.
		if(TiempoTermino < Time.time)
		{
			LOADSCREEN.cargarEtapa = etapaSig;
			if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
			Application.LoadLevel("LoadScreen");
		}
	}
	
	public virtual IEnumerator sonido ()
	{
		// The delays add up: with the defaults, sonido1 plays 8 s after Start and sonido2 plays at
		// 8 + 1 = 9 s.
		yield return new WaitForSeconds(tiempo1);
		audio.PlayOneShot(sonido1);
		yield return new WaitForSeconds(tiempo2);
		audio.PlayOneShot(sonido2);
		yield return new WaitForSeconds(tiempo3);
		audio.PlayOneShot(sonido1);
		yield return new WaitForSeconds(tiempo4);
		audio.PlayOneShot(sonido3);
		yield return new WaitForSeconds(tiempo5);
		audio.PlayOneShot(sonido4);
		yield return new WaitForSeconds(tiempo6);
		audio.PlayOneShot(sonidoExplo);
	}
}
