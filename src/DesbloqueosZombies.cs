/*
 * Runs the zombie unlock screen: Start loads the DNA count and unlock flags 1 to 40 from
 * PlayerPrefs, Update shows the count and tints each zombie sprite white when unlocked or black
 * otherwise, and OnGUI lets the player spend one DNA to unlock the zombie numbered in numeroGUI. A
 * purchase saves both the flag and the new count at once.
 */
using System;
using UnityEngine;

[Serializable]
public class DesbloqueosZombies : MonoBehaviour
{
	public Rect rect;
	public Rect rect2;
	public GUIStyle btnDesbloqueo;
	public GUIStyle btnBack;
	public Int32 cantidadAdn;
	public Int32[] zombiesDesbloqueados;
	public Transform[] zombies;
	public GUIText numeroGUI;
	public AudioClip sonidoCompra;
	public AudioClip sonidoRechazo;
	public GUIText cantidadAdnGui;
	public GUIText cantidadAdnSombraGui;
	
	public virtual void Start()
	{
		this.cantidadAdn = PlayerPrefs.GetInt("cantADN");
		// Index 0 is skipped, so both arrays need at least 41 entries; keys never saved read as 0,
		// meaning locked.
		for (Int32 i = 1; i <= 40; i++)
			this.zombiesDesbloqueados[i] = PlayerPrefs.GetInt("Zombie" + i);
	}
	
	public virtual void Update()
	{
		this.cantidadAdnGui.text = this.cantidadAdn.ToString();
		this.cantidadAdnSombraGui.text = this.cantidadAdn.ToString();
		for (Int32 i = 1; i <= 40; i++)
			this.ZombieOnOff(i);
	}
	
	public virtual void ZombieOnOff(Int32 numeroZombie)
	{
		// Only the value 1 counts as unlocked; anything else tints the sprite black.
		if (this.zombiesDesbloqueados[numeroZombie] == 1)
			this.zombies[numeroZombie].GetComponent<SpriteRenderer>().color = Color.white;
		else
			this.zombies[numeroZombie].GetComponent<SpriteRenderer>().color = Color.black;
	}
	
	public virtual void OnGUI()
	{
		// The unlock button is drawn only while the shown zombie is locked, and numeroGUI must
		// hold an integer. rect holds screen fractions with height taken from width, so the button
		// is square.
		if (this.zombiesDesbloqueados[int.Parse(this.numeroGUI.text)] == 0 && GUI.Button(new Rect(this.rect.x * Screen.width, this.rect.y * Screen.height, this.rect.width * Screen.width, this.rect.width * Screen.width), " ", this.btnDesbloqueo))
		{
			if (this.cantidadAdn > 0)
			{
				this.audio.clip = this.sonidoCompra;
				this.audio.pitch = UnityEngine.Random.Range(1.05f, 1.5f);
				this.audio.Play();
				this.zombiesDesbloqueados[int.Parse(this.numeroGUI.text)] = 1;
				PlayerPrefs.SetInt("Zombie" + this.numeroGUI.text, 1);
				this.cantidadAdn--;
				if (this.cantidadAdn < 0)
					this.cantidadAdn = 0;
				PlayerPrefs.SetInt("cantADN", this.cantidadAdn);
			}
			else
			{
				this.audio.clip = this.sonidoRechazo;
				this.audio.pitch = UnityEngine.Random.Range(0.7f, 0.95f);
				this.audio.Play();
			}
		}
		if (GUI.Button(new Rect(this.rect2.x * Screen.width, this.rect2.y * Screen.height, this.rect2.width * Screen.width, this.rect2.width * Screen.width), "Back", this.btnBack))
		{
			LOADSCREEN.cargarEtapa = "MenuSeleccion Etapas";
			// The scene loads only once LoadScreen is fully streamed; earlier clicks just set the
			// target stage name.
			if (Application.GetStreamProgressForLevel("LoadScreen") == 1)
				Application.LoadLevel("LoadScreen");
		}
	}
}
