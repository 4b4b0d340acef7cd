/*
 * Draws the menu with Unity's immediate-mode GUI in four screen-sized groups: the main buttons, a
 * ten-level grid, a sideways-scrolling achievements panel and an empty fourth group, plus a
 * credits button in a fixed group. Start places the first group on screen and the other three one
 * screen height above it, out of view. Play, achievements and back buttons only play named clips
 * on this object's Animation component, while level buttons load scenes directly. The group rects
 * are sized once in Start, so a later resolution change leaves them at the old size.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_2_cmd : MonoBehaviour
{
	/// <summary>
	/// Group areas; every button inside a group is positioned relative to its rect, not the screen.
	/// </summary>
	public Rect grupo_1;
	public Rect grupo_2;
	public Rect grupo_3;
	public Rect grupo_4;
	public GUIStyle boton_retroceso;
	public GUIStyle boton_Logros;
	public GUIStyle boton_Comics;
	public GUIStyle boton_Play;
	public GUIStyle scroll_bot;
	public GUIStyle stage_1;
	public GUIStyle stage_2;
	public GUIStyle stage_3;
	public GUIStyle stage_4;
	public GUIStyle stage_5;
	public GUIStyle stage_6;
	public GUIStyle stage_7;
	public GUIStyle stage_8;
	public GUIStyle stage_9;
	public GUIStyle stage_10;
	public GUISkin skingui;
	/// <summary>
	/// Kept across frames because BeginScrollView returns the dragged position, which is stored
	/// back on each call.
	/// </summary>
	public Vector2 scrollPosition;
	
	/// <summary>
	/// Zero placeholders; Start replaces them with rects built from the screen size.
	/// </summary>
	public gui_2_cmd()
	{
		grupo_1 = new Rect(0, 0, 0, 0);
		grupo_2 = new Rect(0, 0, 0, 0);
		grupo_3 = new Rect(0, 0, 0, 0);
		grupo_4 = new Rect(0, 0, 0, 0);
		scrollPosition = Vector2.zero;
	}
	
	public virtual void Start()
	{
		grupo_1 = new Rect(0, 0, Screen.width, Screen.height);
		grupo_2 = new Rect(0, -Screen.height, Screen.width, Screen.height);
		grupo_3 = new Rect(0, -Screen.height, Screen.width, Screen.height);
		grupo_4 = new Rect(0, -Screen.height, Screen.width, Screen.height);
	}
	
	public virtual void OnGUI()
	{
		// Assigned before any control, so buttons without an explicit style use this skin.
		GUI.skin = skingui;
		// ╔═══════════════════════════════╗
		// ║Botones para seleccionar nivel.║
		// ╚═══════════════════════════════╝
		GUI.BeginGroup(grupo_1);
		// The play button is one third of the width wide and centred horizontally. Its height is
		// also taken from the width (w/2 - w/6 = w/3), so it stays square. For example, at
		// 1280x720 it sits at (427, 120) with size 426x427, as integer division drops remainders.
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 6, Screen.height / 2 - Screen.height / 3, Screen.width / 3, Screen.width / 2 - Screen.width / 6), string.Empty, this.boton_Play))
			this.boton_play();
		// Achievements button: x and y are float divisions, so at 1280x720 it sits at about (948,
		// 450), sized 213 by 213 from the integer width/6.
		if (GUI.Button(new Rect(Screen.width / 1.35f, Screen.height / 1.6f, Screen.width / 6, Screen.width / 6), string.Empty, this.boton_Logros))
			this.boton_logros();
		// Comics button: width minus width/1.115 puts it near a tenth of the width, about 132 at
		// 1280 wide, on the same row as achievements.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 1.115f, Screen.height / 1.6f, Screen.width / 6, Screen.width / 6), string.Empty, this.boton_Comics))
			this.boton_comic();
		GUI.EndGroup();
		// ╔═══════════════════════════════════════════╗
		// ║Botones con la información de los niveles. ║
		// ╚═══════════════════════════════════════════╝
		GUI.BeginGroup(grupo_2);
		// Column n sits at n*w/20 + (n-1)*w/7 with integer division; at 1280x720 the columns start
		// at 64, 310, 556, 802 and 1048, each 160 wide and 144 tall, and the second row starts at
		// y 316.8.
		if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("Etapa1-1");
		if (GUI.Button(new Rect(2 * Screen.width / 20 + Screen.width / 7, Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("EtapaBossIntro");
		if (GUI.Button(new Rect(3 * Screen.width / 20 + 2 * Screen.width / 7, Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_3");
		if (GUI.Button(new Rect(4 * Screen.width / 20 + 3 * Screen.width / 7, Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_4");
		if (GUI.Button(new Rect(5 * Screen.width / 20 + 4 * Screen.width / 7, Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_5");
		if (GUI.Button(new Rect(Screen.width / 20, 2.2f * Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_6");
		if (GUI.Button(new Rect(2 * Screen.width / 20 + Screen.width / 7, 2.2f * Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_7");
		if (GUI.Button(new Rect(3 * Screen.width / 20 + 2 * Screen.width / 7, 2.2f * Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_8");
		if (GUI.Button(new Rect(4 * Screen.width / 20 + 3 * Screen.width / 7, 2.2f * Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_9");
		if (GUI.Button(new Rect(5 * Screen.width / 20 + 4 * Screen.width / 7, 2.2f * Screen.height / 5, Screen.width / 8, Screen.height / 5), string.Empty))
			Application.LoadLevel("stage_10");
		// Back button in the lower left: at 1280x720 it is at (128, 528) and 213 by 120; group 3
		// draws the same rect with a different clip.
		if (GUI.Button(new Rect(Screen.width / 10, Screen.height - Screen.height / 10 - Screen.height / 6, Screen.width / 6, Screen.height / 6), string.Empty, this.boton_retroceso))
			animation.Play("retroceder etapa");
		GUI.EndGroup();
		// ╔═══════════════════════╗
		// ║Botones para los Logros║
		// ╚═══════════════════════╝
		GUI.BeginGroup(grupo_3);
		// Sets the scroll view style on the skin object itself, so the change stays on skingui
		// after this group.
		GUI.skin.scrollView = this.scroll_bot;
		// Content is 2w wide but only h/8 tall: at 1280x720 the viewport is about 962 by 360
		// against 2560 by 90 of content, so only sideways scrolling has range, and the second row
		// at y about 157 lies below the content height but inside the viewport.
		this.scrollPosition = GUI.BeginScrollView(new Rect(Screen.width / 10, Screen.height / 2 - Screen.height / 3, Screen.width / 1.33f, Screen.height / 2), this.scrollPosition, new Rect(0, 0, Screen.width * 2, Screen.height / 8));
		// Each step along a row is w/6 + w/60, 234 at 1280 wide, so the eleventh button starts at
		// 2340 and ends at 2553, inside the 2560 content width.
		GUI.Button(new Rect(0, 0, Screen.width / 6, Screen.height / 6), "Logro 1");
		GUI.Button(new Rect(Screen.width / 6 + Screen.width / 60, 0, Screen.width / 6, Screen.height / 6), "Logro 2");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 2, 0, Screen.width / 6, Screen.height / 6), "Logro 3");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 3, 0, Screen.width / 6, Screen.height / 6), "Logro 4");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 4, 0, Screen.width / 6, Screen.height / 6), "Logro 5");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 5, 0, Screen.width / 6, Screen.height / 6), "Logro 6");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 6, 0, Screen.width / 6, Screen.height / 6), "Logro 7");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 7, 0, Screen.width / 6, Screen.height / 6), "Logro 8");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 8, 0, Screen.width / 6, Screen.height / 6), "Logro 9");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 9, 0, Screen.width / 6, Screen.height / 6), "Logro 10");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 10, 0, Screen.width / 6, Screen.height / 6), "Logro 11");
		GUI.Button(new Rect(0, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 12");
		GUI.Button(new Rect(Screen.width / 6 + Screen.width / 60, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 13");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 2, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 14");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 3, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 15");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 4, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 16");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 5, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 17");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 6, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 18");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 7, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 19");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 8, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 20");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 9, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 21");
		GUI.Button(new Rect((Screen.width / 6 + Screen.width / 60) * 10, Screen.height / 2.6f - Screen.height / 6, Screen.width / 6, Screen.height / 6), "Logro 22");
		GUI.EndScrollView();
		// Drawn after EndScrollView, so it stays fixed in group coordinates instead of scrolling.
		if (GUI.Button(new Rect(Screen.width / 10, Screen.height - Screen.height / 10 - Screen.height / 6, Screen.width / 6, Screen.height / 6), string.Empty, this.boton_retroceso))
			animation.Play("retroceder logros");
		GUI.EndGroup();
		GUI.BeginGroup(grupo_4);
		GUI.EndGroup();
		// ╔═══════════════════╗
		// ║Botones para Créditos║
		// ╚═══════════════════╝
		GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
		// This group is tied to no grupo rect and never moves; the button starts h/12 above the
		// top edge, so at 720 high only 30 of its 90 pixels show.
		if (GUI.Button(new Rect(Screen.width * 0.7f, -Screen.height / 12, Screen.width / 7, Screen.height / 8), "Credits"))
		{
		}
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Needs a clip with this exact name on this GameObject's Animation component.
	/// </summary>
	public virtual void boton_play()
	{
		Debug.Log("elegir nivel");
		animation.Play("menu hacias etapa");
	}
	
	/// <summary>
	/// Same pattern as boton_play, with the achievements clip.
	/// </summary>
	public virtual void boton_logros()
	{
		Debug.Log("ver logros");
		animation.Play("menu hacia logros");
	}
	
	public virtual void boton_comic()
	{
	}
}
