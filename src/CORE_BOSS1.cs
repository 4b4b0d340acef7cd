/*
 * Runs the first boss fight. While CerdoIa is "distraido", it opens DolorCerdo's hit window and
 * passes each hit back to CerdoIa. It shows the static VidaBoss as one of eleven heart textures.
 * The stage ends once life drops below 1 or more than nine touches are down; the end spawns the
 * dead pig, plays the closing animations, and a coroutine saves progress and loads the next stage.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class CORE_BOSS1 : MonoBehaviour
{
	public bool finEtapa;
	public Transform chanchoEnEscena;
	public Transform chanchoMuerto;
	public Transform camara;
	public Transform player;
	public GUITexture guiZombie;
	public GUITexture guiCorazonBoss;
	[NonSerialized]
	public static int VidaBoss = 150;
	public Texture2D[] TexturasCorazonBoss;
	public string siguienteNivel = string.Empty;
	public string siguienteNivelPrefEtapa = string.Empty;
	public string siguienteNivelPrefMundo = string.Empty;
	public virtual void Start ()
	{
		VidaBoss = 150;
	}
	
	public virtual void Update ()
	{
		if(CerdoIa.estado =="distraido")
		{
			DolorCerdo.esMomentoParaPegarle = true;
			if(DolorCerdo.golpeado)
				CerdoIa.meGolpearon = true;
		}
		// The end runs once: it destroys the player and the pig, so this script then stops, while
		// its coroutine goes on.
		if(finEtapa)
		{
		   Instantiate(chanchoMuerto,chanchoEnEscena.position, Quaternion.identity);
		   Destroy(player.gameObject);
		   Destroy(chanchoEnEscena.gameObject);
		   camara.animation.CrossFade("camBoss1Final");
		   guiZombie.animation.Play();
		   StartCoroutine(CargarSiguienteMenu());
		   enabled = false;
		}
		vidaChancho();
		if(VidaBoss <1)
			finEtapa = true;
		if(Input.touchCount > 9)
			finEtapa = true;
	}
	
	public virtual IEnumerator CargarSiguienteMenu ()
	{
		// Adds one to the boss1 count; it starts once, when the stage ends.
		PlayerPrefs.SetInt("boss1", PlayerPrefs.GetInt("boss1") + 1);
		yield return new WaitForSeconds(3);
		LOADSCREEN.cargarEtapa = siguienteNivel;
		if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
		{
			// The unlock flags are written only inside this check, so if LoadScreen has not
			// finished streaming they are not set and nothing loads.
			PlayerPrefs.SetInt(siguienteNivelPrefEtapa, 1);
			PlayerPrefs.SetInt(siguienteNivelPrefMundo, 1);
			Application.LoadLevel("LoadScreen");
		}
	}
	
	
	/// <summary>
	/// Later checks overwrite earlier ones, so the last matching band wins. At 100 life, the
	/// &lt;135, &lt;120 and &lt;105 checks all hold, and index 3 is what stays. The array needs at
	/// least 11 entries.
	/// </summary>
	public virtual void vidaChancho ()
	{
		if(VidaBoss > 149)
			guiCorazonBoss.texture = TexturasCorazonBoss[0];
		if(VidaBoss < 135)
			guiCorazonBoss.texture = TexturasCorazonBoss[1];
		if(VidaBoss < 120)
			guiCorazonBoss.texture = TexturasCorazonBoss[2];
		if(VidaBoss < 105)
			guiCorazonBoss.texture = TexturasCorazonBoss[3];
		if(VidaBoss < 90)
			guiCorazonBoss.texture = TexturasCorazonBoss[4];
		if(VidaBoss < 75)
			guiCorazonBoss.texture = TexturasCorazonBoss[5];
		if(VidaBoss < 60)
			guiCorazonBoss.texture = TexturasCorazonBoss[6];
		if(VidaBoss < 45)
			guiCorazonBoss.texture = TexturasCorazonBoss[7];
		if(VidaBoss < 30)
			guiCorazonBoss.texture = TexturasCorazonBoss[8];
		if(VidaBoss < 15)
			guiCorazonBoss.texture = TexturasCorazonBoss[9];
		if(VidaBoss < 1)
			guiCorazonBoss.texture = TexturasCorazonBoss[10];
	}
}
