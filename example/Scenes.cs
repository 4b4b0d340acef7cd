/*
 * Builds each level's objects in code and stands in for the physics contacts. Register gives
 * Engine one builder per level; a builder fills art fields through Art, wires the references the
 * scripts read and turns templates into prefabs. Frames advances Engine one frame at a time, and
 * after each frame Contacts sends the Player its ground and trigger messages. It uses the triggers
 * list that BuildStage refills and the inside and grounded state kept between frames.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part: builds each level's objects in code, wired as the scene's inspector would wire
/// them (art and sounds are named blank objects), and delivers the contacts that the physics
/// engine would report.
/// </summary>
public static class Scenes
{
	public const string Title = "Title";

	public static void Register()
	{
		Engine.AddLevel(Title, BuildTitle);
		Engine.AddLevel("LoadScreen", BuildLoadScreen);
		Engine.AddLevel("Etapa1-1", BuildStage);
	}

	public static Texture2D Tex(string name) { return new Texture2D { name = name }; }
	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	public static GUIStyle Style(string name) { var s = new GUIStyle(name); s.normal.background = Tex(name); return s; }

	public static GameObject Obj(string name, Vector3 position, Transform parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	public static T Add<T>(string name, Vector3 position = default(Vector3), Transform parent = null) where T : Component, new()
	{
		return Obj(name, position, parent).AddComponent<T>();
	}

	/// <summary>Fills every GUIStyle, Texture and AudioClip field left empty with a blank one named after it.</summary>
	public static T Art<T>(T script) where T : Component
	{
		// Type.GetFields() with no flags lists only public fields, and a field that is already set
		// is kept. A GUIStyle field gets a style named after the field, which lets the host find a
		// drawn control by that name, as Program does with "boton_avanzar". Arrays such as
		// Texture[] are not filled, so BuildStage sets CORE's texture arrays itself.
		foreach (var f in script.GetType().GetFields())
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, Style(f.Name));
			else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) f.SetValue(script, Tex(f.Name));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, Clip(f.Name));
		}
		return script;
	}

	public static Transform Prefab(string name) { return Engine.Prefab(new GameObject(name).transform); }

	static void BuildTitle()
	{
		var cam = Add<Camera>("Main Camera");
		cam.gameObject.AddComponent<Animation>();
		Art(Add<MainMenu_Interfaz>("Menu")).cam = cam.transform;
	}

	static void BuildLoadScreen()
	{
		Art(Add<LOADSCREEN>("LoadScreen"));
	}

	/// <summary>Stage 1-1: camera, HUD and CORE, the runner on the ground, achievements, a brain
	/// pickup and the stage's end.</summary>
	static void BuildStage()
	{
		var cam = Add<Camera>("Main Camera", new Vector3(0, 1, -10));
		cam.gameObject.AddComponent<AudioSource>();
		cam.gameObject.AddComponent<Animation>();
		Add<Camera>("Camara Final").enabled = false;
		// Contacts finds the ground by this name; while the ground exists, the plane y = 0 holds
		// the player up.
		Obj("Suelo", Vector3.zero).tag = "Suelo";

		var player = Runner("Player", new Vector3(0, 0, 0));
		// ZombieChico is built like the player and then made a template, so it takes no part in
		// the running scene.
		var zombieChico = Engine.Prefab(Runner("ZombieChico", Vector3.zero));
		player.zombieChico = zombieChico.transform;

		var core = Art(Add<CORE>("CORE"));
		core.guiVidas = Add<GUITexture>("GUI_Vidas");
		core.guiMarcoCerebro = Add<GUITexture>("GUI_Cerebro");
		// These are four life textures, vidas0 to vidas3, and eleven brain-meter frames,
		// marcoCerebro0 to marcoCerebro10; Hud prints these names.
		core.guiVidasTexturas = Textures("vidas", 4);
		core.texturaMarcoCerebro = Textures("marcoCerebro", 11);
		core.GuiPuntos = Add<GUIText>("GUI_Puntos");
		core.GuiPuntosSombra = Add<GUIText>("GUI_PuntosSombra");
		core.GUIkms = Add<GUIText>("GUI_Kms");
		core.GUIkmsSombra = Add<GUIText>("GUI_KmsSombra");
		core.GUIPuntos = Add<GUITexture>("LOGO_CEREBROS");
		core.GUIPuntos.transform.localScale = new Vector3(0.03f, 0.03f, 1); // below the 0.05 a point pulses it to
		core.velocidaFiltro1 = Obj("Filtro1", Vector3.zero).transform;
		core.velocidaFiltro2 = Obj("Filtro2", Vector3.zero).transform;
		core.velocidaFiltro3 = Obj("Filtro3", Vector3.zero).transform;
		core.posInicial = Obj("PosInicial", Vector3.zero).transform;
		core.guiRecuperarVida = Prefab("VidaExtra");
		core.player = player.transform;

		Add<LOGROS>("LOGROS").logroGUI = Popup("ES").transform;

		var puntos = Engine.Prefab(Add<aniadirPuntos>("Puntos"));
		// With the brain at x = 3, the runner touches this trigger while its own x is between 2.5
		// and 3.5; the end trigger at x = 12 works the same way.
		var brain = Add<alTocarCambiarTransformTrigger>("Cerebro", new Vector3(3, 0, 0));
		brain.punto = puntos.transform;
		brain.recuperarVida = true;

		var end = Art(Add<FinalizarEtapa>("Meta", new Vector3(12, 0, 0)));
		end.PlayerPrefsNivelSiguiente = "Etapa1-2";
		end.nivelSiguiente = "Etapa1-2";
		end.quienTieneSonidoGanador1 = cam.transform;
		end.MainCamara = cam;
		end.CamaraFinal = GameObject.Find("Camara Final").GetComponent<Camera>();
		// Each load runs this builder again, so the list is emptied first; otherwise the triggers
		// of the previous load would stay in it.
		triggers.Clear();
		triggers.Add(brain.gameObject);
		triggers.Add(end.gameObject);
	}

	/// <summary>The achievement popup template: LogroDesbloqueado with its text and shadow.</summary>
	public static LogroDesbloqueado Popup(string idioma)
	{
		var popup = Add<LogroDesbloqueado>("LogroGUI");
		popup.idioma = idioma;
		popup.texto = Add<GUIText>("Texto", Vector3.zero, popup.transform);
		popup.textoSombra = Add<GUIText>("TextoSombra", Vector3.zero, popup.transform);
		// Prefab takes the whole tree out of the scene, so the text and shadow children become
		// part of the template too.
		return Engine.Prefab(popup);
	}

	public static Texture[] Textures(string name, int count)
	{
		var list = new Texture[count];
		for (int i = 0; i < count; i++) list[i] = Tex(name + i);
		return list;
	}

	/// <summary>The Rigidbody runner with its head ("Zombie"), body and sounds.</summary>
	public static movimientoRunner Runner(string name, Vector3 position)
	{
		var go = Obj(name, position);
		go.tag = "Player";
		go.AddComponent<Rigidbody>();
		go.AddComponent<Collider>();
		go.AddComponent<AudioSource>();
		var runner = Art(go.AddComponent<movimientoRunner>());
		runner.cabeza = Obj("Zombie", position, go.transform).transform;
		runner.cabeza.gameObject.AddComponent<Animation>();
		Obj("ZombieCuerpo", position, runner.cabeza);
		runner.velocidadSaltox = 0;
		runner.velocidadSaltoy = 10;
		runner.camMinZoom = 55;
		runner.camMaxZoom = 65;
		runner.CuerpoMuerto = Prefab("CuerpoMuerto");
		runner.puertas = Prefab("Puertas");
		runner.particulaSalto = Prefab("ParticulaSalto");
		return runner;
	}

	// --- Contacts: the ground is the plane y = 0; a trigger is entered within half a unit of it. ---

	public static readonly List<GameObject> triggers = new List<GameObject>();
	/// <summary>
	/// These are the triggers the player is in now, so each gets OnTriggerEnter once and then
	/// OnTriggerStay until the player leaves it.
	/// </summary>
	static readonly HashSet<GameObject> inside = new HashSet<GameObject>();
	static GameObject grounded;

	/// <summary>Runs frames, delivering after each one the contacts of the object named "Player".</summary>
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
			Contacts();
		}
	}

	static void Contacts()
	{
		var player = GameObject.Find("Player");
		var ground = GameObject.Find("Suelo");
		// Levels without a player clear this state, so the next stage's first contacts arrive as
		// Enter messages.
		if (player == null) { grounded = null; inside.Clear(); return; }
		var body = player.GetComponent<Rigidbody>();
		var pos = player.transform.position;
		if (ground != null && pos.y <= 0)
		{
			player.transform.position = new Vector3(pos.x, 0, pos.z);
			// The collision is built before the downward velocity is cut, so relativeVelocity
			// still carries the landing speed.
			var hit = new Collision(ground, body.velocity);
			// Only a falling velocity is zeroed, which keeps the body on the plane while an upward
			// jump velocity survives.
			if (body.velocity.y < 0) body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
			// On the first frame of contact the player gets OnCollisionEnter and then
			// OnCollisionStay; later frames send only Stay.
			player.SendMessage(grounded == player ? "OnCollisionStay" : "OnCollisionEnter", hit);
			if (grounded != player) player.SendMessage("OnCollisionStay", hit);
			grounded = player;
		}
		else if (grounded == player && ground != null)
		{
			player.SendMessage("OnCollisionExit", new Collision(ground, body.velocity));
			grounded = null;
		}
		var collider = player.GetComponent<Collider>();
		foreach (var t in triggers.ToArray())
		{
			// Near means within 0.5 in x and 1.5 in y; for the brain at (3, 0), a player at (2.6,
			// 0) is near and one at (2.4, 0) is not.
			bool near = t != null && System.Math.Abs(t.transform.position.x - pos.x) < 0.5f && System.Math.Abs(t.transform.position.y - pos.y) < 1.5f;
			// inside.Add is true only on the first near frame, which gives Enter. A trigger that
			// is no longer near is removed and gets Exit, unless it has become null, in which case
			// it is dropped without a message.
			if (near && inside.Add(t)) t.SendMessage("OnTriggerEnter", collider);
			else if (near) t.SendMessage("OnTriggerStay", collider);
			else if (inside.Remove(t) && t != null) t.SendMessage("OnTriggerExit", collider);
		}
	}
}
