using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// The same percentage layout as the regular HUD, used for the boss HUD textures.
/// </summary>
[Serializable]
public class AcomodamientoGUIVidaBoss : MonoBehaviour
{
	public GUITexture guiVida;
	public Vector2 posGuiVida;
	public Int32 tamGuiVida;
	public GUITexture guiExploFondo;
	public Vector2 posGuiExploFondo;
	public Int32 tamGuiExploFondo;
	public GUITexture guiCorazon;
	public Vector2 posguiCorazon;
	public Int32 tamguiCorazon;
	
	public AcomodamientoGUIVidaBoss()
	{
		posGuiVida = new Vector2(((float) 5), ((float) 5));
		tamGuiVida = 10;
		posGuiExploFondo = new Vector2(((float) 5), ((float) 5));
		tamGuiExploFondo = 10;
		posguiCorazon = new Vector2(((float) 5), ((float) 5));
		tamguiCorazon = 10;
	}
	
	public virtual void Update()
	{
		this.Acomodar(this.guiVida, this.posGuiVida, this.tamGuiVida);
		this.Acomodar(this.guiExploFondo, this.posGuiExploFondo, this.tamGuiExploFondo);
		this.Acomodar(this.guiCorazon, this.posguiCorazon, this.tamguiCorazon);
	}
	
	/// <summary>
	/// The position is a percentage of the screen per axis. Both width and height are tamGui
	/// percent of the screen width, for example 10 at 800 gives 80x80.
	/// </summary>
	public virtual void Acomodar(GUITexture wea, Vector2 posGui, Int32 tamGui)
	{
		float posX = ((float) ((float) posGui.x * (float) Screen.width) / (float) 100);
		Rect insetX = wea.pixelInset;
		insetX.x = posX;
		wea.pixelInset = insetX;
		float posY = ((float) ((float) posGui.y * (float) Screen.height) / (float) 100);
		Rect insetY = wea.pixelInset;
		insetY.y = posY;
		wea.pixelInset = insetY;
		// Integer division truncates the size in pixels.
		Int32 ancho = ((System.Int32) ((System.Int32) tamGui * (System.Int32) Screen.width) / (System.Int32) 100);
		Rect insetAncho = wea.pixelInset;
		insetAncho.width = ancho;
		wea.pixelInset = insetAncho;
		Int32 alto = ((System.Int32) ((System.Int32) tamGui * (System.Int32) Screen.width) / (System.Int32) 100);
		Rect insetAlto = wea.pixelInset;
		insetAlto.height = alto;
		wea.pixelInset = insetAlto;
	}

	public virtual void Main() {}
}
