/*
 * Plays a timed intro with fixed delays. A coroutine plays four sounds at 11, 12.5, 17.5 and 18.5
 * seconds after Start. Once tiempoTermino seconds have passed, Update queues "EtapaBoss2" in
 * LOADSCREEN and loads LoadScreen after it has fully streamed.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class BossIntro2 : MonoBehaviour
{
	public float tiempoTermino = 15;
	private float TiempoTermino;
	public AudioClip sonido1;
	public AudioClip sonido2;
	public AudioClip sonido3;
	public AudioClip sonido4;
	public AudioClip sonidoExplo;
	public virtual void Start ()
	{
		TiempoTermino = tiempoTermino + Time.time;
		StartCoroutine(sonido());
	}
	
	public virtual void Update ()
	{
		if(TiempoTermino < Time.time)
		{
			LOADSCREEN.cargarEtapa ="EtapaBoss2";
			if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
			Application.LoadLevel("LoadScreen");
		}
	}
	
	public virtual IEnumerator sonido ()
	{
		yield return new WaitForSeconds(11);
		audio.PlayOneShot(sonido1);
		yield return new WaitForSeconds(1.5f);
		audio.PlayOneShot(sonido2);
		yield return new WaitForSeconds(5);
		audio.PlayOneShot(sonido3);
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(sonido4);
	}
}
