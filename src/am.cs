/*
 * Draws a stage-select screen over a full-screen background. It lays out a grid of square slots:
 * five on the first row, then four stages and the boss on the second. The first stage is always
 * open. Every other slot is a button only when PlayerPrefs holds 1 under its key, and otherwise
 * shows the locked texture. A pressed button passes its entrar_ string to LOADSCREEN and loads
 * LoadScreen.
 */
using System;
using UnityEngine;

[Serializable]
public class am : MonoBehaviour
{
	public Texture fondo;
	public Texture etapa_block;
	/// <summary>
	/// These are the stage names each button passes to LOADSCREEN.cargarEtapa.
	/// </summary>
	public string entrar_etapa_1;
	public string entrar_etapa_2;
	public string entrar_etapa_3;
	public string entrar_etapa_4;
	public string entrar_etapa_5;
	public string entrar_etapa_6;
	public string entrar_etapa_7;
	public string entrar_etapa_8;
	public string entrar_etapa_9;
	public string entrar_boss;
	/// <summary>
	/// These are the names of the PlayerPrefs keys that unlock slots 2 to 9 and the boss; stage 1
	/// has none.
	/// </summary>
	public string etapa2;
	public string etapa3;
	public string etapa4;
	public string etapa5;
	public string etapa6;
	public string etapa7;
	public string etapa8;
	public string etapa9;
	public string boss;
	public GUIStyle etapa_mundo;
	public GUIStyle boss_mundo;
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// GUI.Button returns true only on the GUI event in which the click lands, so each button acts
	/// once per click even though OnGUI runs several times a frame.
	/// </summary>
	public virtual void OnGUI ()
	{
	    // The background is drawn first so that every button and lock drawn after it lies on top.
	    GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondo,ScaleMode.StretchToFill,true,0.0f);
		// Each column's x is Screen.width - (Screen.width/10)*k + Screen.width/30, with k = 10, 8,
		// 6, 4, 2, in integer math. At width 800 this gives 0 + 26 = 26 for k = 10 and 160 + 26 =
		// 186 for k = 8. Each side is width/7.5, which is 106.67 at width 800, so the slots stay
		// square.
		if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*10)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
		{
			LOADSCREEN.cargarEtapa = entrar_etapa_1;
			// If LoadScreen has not fully streamed, a click only sets cargarEtapa and nothing
			// loads until a later click.
			if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
		}
		// PlayerPrefs.GetInt gives 0 for a missing key, so a slot stays locked until something
		// writes 1 under its key, as CORE_BOSS1 does for its siguienteNivelPrefEtapa.
		if (PlayerPrefs.GetInt(etapa2) == 1)
		{
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*8)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_2;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*8)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
		if (PlayerPrefs.GetInt(etapa3) == 1)
		{
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*6)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_3;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*6)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
		if (PlayerPrefs.GetInt(etapa4) == 1)
		{
		    if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*4)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_4;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*4)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
		if (PlayerPrefs.GetInt(etapa5) == 1)
		{
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*2)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_5;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*2)+Screen.width/30,Screen.height/4.5f,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
///segunda fila
		if (PlayerPrefs.GetInt(etapa6) == 1)
		{
			// This row's top is at half the screen height, 300 at height 600, against 600/4.5 =
			// 133.3 for the first row.
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*10)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_6;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*10)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
		if (PlayerPrefs.GetInt(etapa7) == 1)
		{
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*8)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_7;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*8)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
		if (PlayerPrefs.GetInt(etapa8) == 1)
		{
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*6)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_8;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*6)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
		if (PlayerPrefs.GetInt(etapa9) == 1)
		{
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*4)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),"",etapa_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_etapa_9;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*4)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
		// The boss slot sits in the k = 2 column of this row and is drawn with boss_mundo instead
		// of etapa_mundo.
		if (PlayerPrefs.GetInt(boss) == 1)
		{
			if (GUI.Button(new Rect(Screen.width-((Screen.width/10)*2)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),"",boss_mundo))
			{
				LOADSCREEN.cargarEtapa = entrar_boss;
				if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
			}
		}
		else
			GUI.DrawTexture(new Rect(Screen.width-((Screen.width/10)*2)+Screen.width/30,Screen.height/2,Screen.width/7.5f,Screen.width/7.5f),etapa_block,ScaleMode.StretchToFill,true,10.0f);
	}
}
