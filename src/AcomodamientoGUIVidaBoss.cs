/*
 * Rescales the boss HUD every frame: Update passes the life bar, explosion background and heart
 * textures, each with a percentage position and size, to Acomodar, which turns them into a pixel
 * inset.
 */
using System;
using UnityEngine;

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
		posGuiVida = new Vector2(5, 5);
		tamGuiVida = 10;
		posGuiExploFondo = new Vector2(5, 5);
		tamGuiExploFondo = 10;
		posguiCorazon = new Vector2(5, 5);
		tamguiCorazon = 10;
	}
	
	public virtual void Update()
	{
		this.Acomodar(this.guiVida, this.posGuiVida, this.tamGuiVida);
		this.Acomodar(this.guiExploFondo, this.posGuiExploFondo, this.tamGuiExploFondo);
		this.Acomodar(this.guiCorazon, this.posguiCorazon, this.tamguiCorazon);
	}
	
	/// <summary>
	/// Size is integer math with height taken from width, so tamGui 10 at 1280x720 gives a 128 by
	/// 128 square, while a posGui.y of 5 gives 36 pixels up.
	/// </summary>
	public virtual void Acomodar(GUITexture guiTextura, Vector2 posGui, Int32 tamGui)
	{
		Rect insetX = guiTextura.pixelInset;
		insetX.x = posGui.x * Screen.width / 100;
		guiTextura.pixelInset = insetX;
		Rect insetY = guiTextura.pixelInset;
		insetY.y = posGui.y * Screen.height / 100;
		guiTextura.pixelInset = insetY;
		Rect insetAncho = guiTextura.pixelInset;
		insetAncho.width = tamGui * Screen.width / 100;
		guiTextura.pixelInset = insetAncho;
		Rect insetAlto = guiTextura.pixelInset;
		insetAlto.height = tamGui * Screen.width / 100;
		guiTextura.pixelInset = insetAlto;
	}
}
