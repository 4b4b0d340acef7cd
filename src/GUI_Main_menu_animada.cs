/*
 * Draws four side-by-side buttons with Unity's immediate-mode GUI and, on a click, enlarges the
 * clicked button for 0.3 seconds through a coroutine before restoring it. Start computes the four
 * rectangles from the screen size. OnGUI reads them on every GUI event, and each coroutine
 * overwrites its own rectangle, so the change shows on the next redraw. Play and achievement
 * clicks also raise two public flags, and Update watches a third flag and logs once each time it
 * becomes true.
 */
using UnityEngine;
using System.Collections;

public class GUI_Main_menu_animada : MonoBehaviour {
	
	/// <summary>
	/// Button rectangles in pixels. Start fills them and the boton_ coroutines swap them
	/// temporarily.
	/// </summary>
	public Rect play_1,achievement_1,extras_1,credits_1;
	public GUIStyle play_style,achievement_style,extras_style,credits_style;
	public bool menu_principal, menu_logros, menu_niveles,animacion_menu_principal,animacion_menu_logros,animacion_menu_niveles;
	// Use this for initialization
	void Start ()
	{
		// The four columns are equal. Each is width/5 - width/20 wide, and column n starts at
		// n*width/20 + (n-1)*width/5, using integer division. At 800x600 the x values are 40, 240,
		// 440 and 640, each 120 wide, with y 150 and height 400.
		play_1 = new Rect(Screen.width / 20,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);
		achievement_1 = new Rect(2*Screen.width / 20 + Screen.width / 5,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);
		extras_1 = new Rect(3*Screen.width / 20 + 2*Screen.width / 5,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);
		credits_1 = new Rect(4*Screen.width / 20 +3* Screen.width / 5,Screen.height / 4,(Screen.width / 5 -Screen.width / 20),Screen.height/1.5f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each time the flag is found true it is logged once and cleared, so it has to be set
		// again for another log line.
		if(menu_principal == true)
		{
			
			Debug.Log("animacion on");
			menu_principal = false;
		}
	
	}

	public IEnumerator boton_play()
	{
		Debug.Log("jugando");
		// Grows the button by 5 pixels on every side so it stays centred. At 800x600, play goes
		// from 40,150 at 120x400 to 35,145 at 130x410. The restore recomputes the rectangle from
		// the current screen size rather than from a saved copy.
		play_1 = new Rect(Screen.width / 20-5,Screen.height / 4-5,(Screen.width / 5 - Screen.width / 20)+10,(Screen.height/1.5f)+10);
		// The coroutine resumes after 0.3 seconds of scaled game time, so a time scale of zero
		// keeps the button enlarged.
		yield return new WaitForSeconds(0.3f);
		play_1 = new Rect(Screen.width / 20,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);

	}
	public IEnumerator boton_achievement()
	{
		Debug.Log("estas en los logros wn");
		achievement_1 = new Rect(2*Screen.width / 20 + Screen.width / 5-5,Screen.height / 4-5,(Screen.width / 5 - Screen.width / 20)+10,(Screen.height/1.5f)+10);
		yield return new WaitForSeconds(0.3f);
		achievement_1 = new Rect(2*Screen.width / 20 + Screen.width / 5,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);

	}
	public IEnumerator boton_extras()
	{
		Debug.Log("wen comic");
		extras_1 = new Rect(3*Screen.width / 20 + 2*Screen.width / 5-5,Screen.height / 4-5,(Screen.width / 5 - Screen.width / 20)+10,(Screen.height/1.5f)+10);
		yield return new WaitForSeconds(0.3f);
		extras_1 = new Rect(3*Screen.width / 20 + 2*Screen.width / 5,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);

	}
	public IEnumerator boton_credits()
	{
		Debug.Log("los creadores");
		credits_1 = new Rect(4*Screen.width / 20 +3* Screen.width / 5-5,Screen.height / 4-5,(Screen.width / 5 -Screen.width / 20)+10,(Screen.height/1.5f)+10);
		yield return new WaitForSeconds(0.3f);
		credits_1 = new Rect(4*Screen.width / 20 +3* Screen.width / 5,Screen.height / 4,(Screen.width / 5 -Screen.width / 20),Screen.height/1.5f);
	}
	void OnGUI()
	{
		// The group covers the whole screen, so the button rectangles keep their screen
		// coordinates.
		GUI.BeginGroup(new Rect(0,0,Screen.width,Screen.height));
	

	
		// GUI.Button returns true on the event that completes a click, so each click starts one
		// coroutine. During the 0.3 second wait, the larger rectangle is also the hit area.
		if(GUI.Button(play_1,"play",play_style))
		{
			StartCoroutine(boton_play());
			animacion_menu_niveles = true;
		}
		if(GUI.Button(achievement_1,"achievement",achievement_style))
		{
			StartCoroutine(boton_achievement());
			animacion_menu_logros = true;
		}
		if(GUI.Button(extras_1,"extras",extras_style))
		{
			StartCoroutine(boton_extras());
			
		}
		if(GUI.Button(credits_1,"credits",credits_style))
		{
			StartCoroutine(boton_credits());
			
		}
		GUI.EndGroup();
			
	}

}
