/*
 * Shows a stage picker with Unity's immediate-mode GUI: ten styled buttons in two rows of five
 * load the scenes stage_1 to stage_10 by name, and a back button loads menu_principal. The
 * rectangles are rebuilt from the screen size on every OnGUI call, so the layout follows the
 * current resolution.
 */
using UnityEngine;

public class Stage_selection : MonoBehaviour {
	
	/// <summary>
	/// One style per button, in stage order. Only the first button also has a text label.
	/// </summary>
	public GUIStyle stage_1,stage_2,stage_3,stage_4,stage_5,stage_6,stage_7,stage_8,stage_9,stage_10;
	
	// Use this for initialization
	void Start ()
	{
			
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnGUI()
	{
		// Columns step by width/20 + width/7 while each button is only width/8 wide, which leaves
		// the gaps between them. Each named scene has to be in the build settings for
		// Application.LoadLevel to find it.
		if(GUI.Button(new Rect(Screen.width / 20,Screen.height/5,(Screen.width / 8),(Screen.height/5)), "etapa_1",stage_1))
			Application.LoadLevel("stage_1");
		if(GUI.Button(new Rect(2* Screen.width / 20 + (Screen.width / 7),Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_2))
			Application.LoadLevel("stage_2");
		if(GUI.Button(new Rect(3*Screen.width / 20 + 2* Screen.width / 7,Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_3))
			Application.LoadLevel("stage_3");
		if(GUI.Button(new Rect(4*Screen.width / 20 + 3*Screen.width / 7,Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_4))
			Application.LoadLevel("stage_4");
		if(GUI.Button(new Rect(5*Screen.width / 20 + 4*Screen.width / 7,Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_5))
			Application.LoadLevel("stage_5");
	
	
		// The second row starts at 2.2 fifths of the height. At 600 pixels that is y 264, 24
		// pixels below the first row's bottom edge at 240.
		if(GUI.Button(new Rect(Screen.width / 20,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_6))
			Application.LoadLevel("stage_6");
		if(GUI.Button(new Rect(2* Screen.width / 20 + (Screen.width / 7),2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_7))
			Application.LoadLevel("stage_7");
		if(GUI.Button(new Rect(3*Screen.width / 20 + 2* Screen.width / 7,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_8))
			Application.LoadLevel("stage_8");
		if(GUI.Button(new Rect(4*Screen.width / 20 + 3*Screen.width / 7,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_9))
			Application.LoadLevel("stage_9");
		if(GUI.Button(new Rect(5*Screen.width / 20 + 4*Screen.width / 7,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), "",stage_10))
			Application.LoadLevel("stage_10");
		// The back button is width/6 by height/6, with its bottom edge height/10 above the
		// screen's bottom. At 800x600 that is 133 by 100 at 80,440.
		if(GUI.Button(new Rect(Screen.width / 10,Screen.height-Screen.height / 10-Screen.height / 6, Screen.width / 6,Screen.height / 6), "Retroceder"))
			Application.LoadLevel("menu_principal");
		
	}
}
