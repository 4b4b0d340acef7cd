/*
 * Draws a "Level Successful" panel with a trophy image and three buttons, Volver, Menu and
 * Avanzar, all sized from the screen on every OnGUI call.
 */
using UnityEngine;

public class ah : MonoBehaviour {
	public GUIStyle boton_retroceder;
	public GUIStyle boton_menu;
	public GUIStyle boton_avanzar;
	public Texture Trophy;
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void OnGUI(){
		// The group is a third of the width and two thirds of the height; on a 1200x800 screen it
		// starts at (200, 133.3) and is 400 by 533.3.
		GUI.BeginGroup(new Rect (Screen.width/3 - Screen.width/3/2, Screen.height/2 - Screen.height/1.5f/2,Screen.width/3,Screen.height/1.5f));
		GUI.Box(new Rect(0,0,Screen.width/3,Screen.height/1.5f),"Level Successful");
		// Rects inside BeginGroup are measured from the group's top-left corner, not the screen's.
		GUI.DrawTexture(new Rect(Screen.width/3 - Screen.width/3/2 - Screen.width/5/2, Screen.height/2 - Screen.height/1.2f/2,Screen.width/5,Screen.height/2.5f),Trophy,ScaleMode.StretchToFill,true,10f);
		GUI.Button(new Rect(Screen.width/3 - Screen.width/3/2 - Screen.width/6.25f +Screen.width/200, Screen.height/2,Screen.width/10,Screen.width/10),"Volver");
		
		GUI.Button(new Rect(Screen.width/3 - Screen.width/3/2 - Screen.width/18 + Screen.width/200, Screen.height/2,Screen.width/10,Screen.width/10),"Menu");
		
		GUI.Button(new Rect(Screen.width/3 - Screen.width/3/2 + Screen.width/19 +Screen.width/200,Screen.height/2 ,Screen.width/10,Screen.width/10),"Avanzar");
		
		GUI.EndGroup();
	}
}
