/*
 * Places a brain counter label, its shadow copy and three HUD textures at screen percentages,
 * recomputing pixels every frame so they follow the resolution. Update sets the two text offsets
 * itself and hands each texture, with its percentage position and size, to Acomodar, which
 * rewrites that texture's pixel inset.
 */
using System;
using UnityEngine;

[Serializable]
public class AcomodamientoGUIVida : MonoBehaviour
{
	public GUIText textoCerebro;
	public GUIText textoCerebroSombra;
	public Vector2 texto1;
	public Vector2 texto2;
	public GUITexture guiVida;
	public Vector2 posGuiVida;
	public Int32 tamGuiVida;
	public GUITexture guiCerebro;
	public Vector2 posGuiCerebro;
	public Int32 tamGuiCerebro;
	public GUITexture guiCerebroFondo;
	public Vector2 posGuiCerebroFondo;
	public Int32 tamGuiCerebroFondo;
	
	/// <summary>
	/// Defaults are 5 percent offsets and 10 percent sizes; serialized Inspector values replace
	/// them.
	/// </summary>
	public AcomodamientoGUIVida()
	{
		texto1 = new Vector2(5, 5);
		texto2 = new Vector2(5, 5);
		posGuiVida = new Vector2(5, 5);
		tamGuiVida = 10;
		posGuiCerebro = new Vector2(5, 5);
		tamGuiCerebro = 10;
		posGuiCerebroFondo = new Vector2(5, 5);
		tamGuiCerebroFondo = 10;
	}
	
	public virtual void Update()
	{
		// pixelOffset is a struct, so each axis is copied, changed and written back; a texto1.x of
		// 5 at 1280 pixels wide gives 64. Every reference must be assigned, as none is checked
		// before use.
		Vector2 offsetTextoX = this.textoCerebro.pixelOffset;
		offsetTextoX.x = this.texto1.x * Screen.width / 100;
		this.textoCerebro.pixelOffset = offsetTextoX;
		Vector2 offsetTextoY = this.textoCerebro.pixelOffset;
		offsetTextoY.y = this.texto1.y * Screen.height / 100;
		this.textoCerebro.pixelOffset = offsetTextoY;
		Vector2 offsetSombraX = this.textoCerebroSombra.pixelOffset;
		offsetSombraX.x = this.texto2.x * Screen.width / 100;
		this.textoCerebroSombra.pixelOffset = offsetSombraX;
		Vector2 offsetSombraY = this.textoCerebroSombra.pixelOffset;
		offsetSombraY.y = this.texto2.y * Screen.height / 100;
		this.textoCerebroSombra.pixelOffset = offsetSombraY;
		this.Acomodar(this.guiVida, this.posGuiVida, this.tamGuiVida);
		this.Acomodar(this.guiCerebro, this.posGuiCerebro, this.tamGuiCerebro);
		this.Acomodar(this.guiCerebroFondo, this.posGuiCerebroFondo, this.tamGuiCerebroFondo);
	}
	
	/// <summary>
	/// Position keeps fractions, but size is integer math and height is taken from the width too,
	/// keeping textures square: tamGui 10 at 1366 wide gives 136 by 136, not 136.6.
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
