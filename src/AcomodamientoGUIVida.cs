using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Positions HUD text and textures as percentages of the screen. It runs on every frame, so it
/// follows resolution changes.
/// </summary>
[Serializable]
public class AcomodamientoGUIVida : MonoBehaviour
{
	public GUIText textoCerebro;
	public GUIText textoCerebroSombra;
	/// <summary>
	/// The x and y values are percentages of the screen width and height. The default of 5 means
	/// 5%, for example 64 px on a 1280-wide screen.
	/// </summary>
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
	
	public AcomodamientoGUIVida()
	{
		texto1 = new Vector2(((float) 5), ((float) 5));
		texto2 = new Vector2(((float) 5), ((float) 5));
		posGuiVida = new Vector2(((float) 5), ((float) 5));
		tamGuiVida = 10;
		posGuiCerebro = new Vector2(((float) 5), ((float) 5));
		tamGuiCerebro = 10;
		posGuiCerebroFondo = new Vector2(((float) 5), ((float) 5));
		tamGuiCerebroFondo = 10;
	}
	
	public virtual void Update()
	{
		// The offset is written back through a copy, because pixelOffset returns a struct.
		float textoX = ((float) ((float) this.texto1.x * (float) Screen.width) / (float) 100);
		Vector2 offsetTextoX = this.textoCerebro.pixelOffset;
		offsetTextoX.x = textoX;
		this.textoCerebro.pixelOffset = offsetTextoX;
		float textoY = ((float) ((float) this.texto1.y * (float) Screen.height) / (float) 100);
		Vector2 offsetTextoY = this.textoCerebro.pixelOffset;
		offsetTextoY.y = textoY;
		this.textoCerebro.pixelOffset = offsetTextoY;
		float sombraX = ((float) ((float) this.texto2.x * (float) Screen.width) / (float) 100);
		Vector2 offsetSombraX = this.textoCerebroSombra.pixelOffset;
		offsetSombraX.x = sombraX;
		this.textoCerebroSombra.pixelOffset = offsetSombraX;
		float sombraY = ((float) ((float) this.texto2.y * (float) Screen.height) / (float) 100);
		Vector2 offsetSombraY = this.textoCerebroSombra.pixelOffset;
		offsetSombraY.y = sombraY;
		this.textoCerebroSombra.pixelOffset = offsetSombraY;
		this.Acomodar(this.guiVida, this.posGuiVida, this.tamGuiVida);
		this.Acomodar(this.guiCerebro, this.posGuiCerebro, this.tamGuiCerebro);
		this.Acomodar(this.guiCerebroFondo, this.posGuiCerebroFondo, this.tamGuiCerebroFondo);
	}
	
	/// <summary>
	/// The position is a percentage of each screen axis. The size is a percentage of the width
	/// only, so the texture stays square. For example, 10 at 1280 width gives 128x128.
	/// </summary>
	public virtual void Acomodar(GUITexture wea, Vector2 posGui, Int32 tamGui)
	{
		float posX = ((float) ((float) posGui.x * (float) Screen.width) / (float) 100);
		// Each pixelInset field is changed on a copy and assigned back, because Rect is a struct.
		Rect insetX = wea.pixelInset;
		insetX.x = posX;
		wea.pixelInset = insetX;
		float posY = ((float) ((float) posGui.y * (float) Screen.height) / (float) 100);
		Rect insetY = wea.pixelInset;
		insetY.y = posY;
		wea.pixelInset = insetY;
		// Integer math truncates the result. At 1279 width, 10 gives 127 rather than 127.9.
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
