/*
 * Main menu drawn with Unity's immediate-mode GUI: four tall buttons side by side, with rectangles
 * that Start computes from the screen size. A click starts a coroutine that enlarges the button by
 * 5 pixels per side for 0.3 seconds and then restores it. OnGUI reads the rectangle fields on
 * every GUI event, so the swap shows on the next redraw. Only the play coroutine leaves the scene,
 * loading select_stage once its button is back to normal size.
 */
using UnityEngine;
using System.Collections;

public class menu_principal : MonoBehaviour {
	public Rect play_1,achievement_1,extras_1,credits_1;
	public GUIStyle play_style,achievement_style,extras_style,credits_style;
	// Use this for initialization
	void Start ()
	{
		// Column n, counted from 1, starts at n*width/20 + (n-1)*width/5 with integer division,
		// and every button is width/5 - width/20 wide. At 1280x720 the x values are 64, 384, 704
		// and 1024, each 192 wide, at y 180 with height 480.
		play_1 = new Rect(Screen.width / 20,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);
		achievement_1 = new Rect(2*Screen.width / 20 + Screen.width / 5,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);
		extras_1 = new Rect(3*Screen.width / 20 + 2*Screen.width / 5,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);
		credits_1 = new Rect(4*Screen.width / 20 +3* Screen.width / 5,Screen.height / 4,(Screen.width / 5 -Screen.width / 20),Screen.height/1.5f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnGUI()
	{
		
		
		
		
		
		// GUI.Button reports true on the event that completes a click. The coroutine is started
		// there because OnGUI itself cannot wait.
		if(GUI.Button(play_1,"play",play_style))
		{
			StartCoroutine(boton_play());
		}
		if(GUI.Button(achievement_1,"achievement",achievement_style))
		{
			StartCoroutine(boton_achievement());}
		if(GUI.Button(extras_1,"extras",extras_style))
		{
			StartCoroutine(boton_extras());
			
		}
		if(GUI.Button(credits_1,"credits",credits_style))
		{
			StartCoroutine(boton_credits());
			
		}
		
		
	}
	
	
	public IEnumerator boton_play()
	{
		Debug.Log("jugando");
		play_1 = new Rect(Screen.width / 20-5,Screen.height / 4-5,(Screen.width / 5 - Screen.width / 20)+10,(Screen.height/1.5f)+10);
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the button stays enlarged
		// and the scene change never happens.
		yield return new WaitForSeconds(0.3f);
		play_1 = new Rect(Screen.width / 20,Screen.height / 4,(Screen.width / 5 - Screen.width / 20),Screen.height/1.5f);
		// The scene change comes after the wait, so the enlarged button shows for the full 0.3
		// seconds first. Loading by name needs select_stage in the build settings.
		Application.LoadLevel("select_stage");
	}
	public IEnumerator boton_achievement()
	{
		Debug.Log("estas en los logros wn");
		// Same 5 pixel growth as play. This coroutine and the extras and credits ones only animate
		// and log, with no scene change.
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
	}}
