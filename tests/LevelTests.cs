/*
 * Tests level building, the camera and parallax scripts, and scenery effects. Each test wires
 * components onto bare objects with the Scenes helpers and runs frames with Run. Trigger and
 * collision callbacks are called directly through SendMessage, so no physics step is needed.
 * Game's constructor gives every test a reset engine, empty PlayerPrefs and seed 7. Random results
 * are still checked against ranges rather than single values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level building, and the camera and scenery effects.</summary>
public class LevelTests : Game
{
	/// <summary>
	/// Returns the collider of a bare object tagged Player at the origin, which the trigger tests
	/// pass to OnTriggerStay as the touching collider.
	/// </summary>
	static Collider Player()
	{
		var player = Scenes.Obj("Player", Vector3.zero);
		player.tag = "Player";
		return player.AddComponent<Collider>();
	}

	// Level building.
	[Fact]
	public void NextPlatformIsMadeOnceAndPiecesTurnSizeAndSpawn()
	{
		var player = Player();
		// With the maker at x = 10, the platform it makes is expected at x = 15 with the same y
		// and z.
		var maker = Scenes.Add<CreadorSiguientePlataforma>("Creador", new Vector3(10, 2, 0));
		var platform = Scenes.Prefab("Plataforma");
		// The prefab carries its own maker whose only choice is itself, so each copy can make the
		// next platform; the enabled check at the end reads that copy's maker.
		platform.gameObject.AddComponent<CreadorSiguientePlataforma>().posiblesPlataformas = new[] { platform };
		maker.posiblesPlataformas = new[] { platform };
		Scenes.Obj("plataformaBase", Vector3.zero);
		Scenes.Add<PlataformaConstruccion>("Construccion");
		var shape = Scenes.Add<FormaYrotacionObjetos>("Roca");
		var moved = Scenes.Add<posEscalaRandom>("Poste", new Vector3(5, 5, 5));
		Scenes.Add<SpawnAlNacer>("Nacer").spawn = Scenes.Prefab("Zombi");
		Scenes.Add<SpawnExploInicial>("Inicio", new Vector3(3, 1, 0)).exploInicial = Scenes.Prefab("ExploInicial");
		var temporary = Scenes.Add<Destroy>("Temporal");
		temporary.tiempo = 0.5f;
		// One frame first, so every component's start step runs before any trigger arrives.
		Run(1);
		// Sent twice within one frame. After the first call the maker is expected to be disabled,
		// so the second should make nothing.
		maker.gameObject.SendMessage("OnTriggerStay", player);
		maker.gameObject.SendMessage("OnTriggerStay", player);
		Run(1);
		Assert.Equal(new Vector3(15, 2, 0), GameObject.Find("Plataforma").transform.position);
		Assert.False(maker.enabled);
		// The base platform is expected to have been turned to some nonzero yaw by the first
		// frames.
		Assert.NotEqual(0, GameObject.Find("plataformaBase").transform.localEulerAngles.y);
		Assert.InRange(shape.transform.localScale.x, 0.5f, 3);
		Assert.Equal(shape.transform.localScale.x, shape.transform.localScale.z);
		Assert.InRange(shape.transform.rotation.eulerAngles.y, 0.5f, 350.5f);
		Assert.InRange(moved.transform.position.x, 5, 6);
		Assert.InRange(moved.transform.position.z, 5, 6);
		// The spawned zombie is expected at a fixed offset from the spawner at the origin, not on
		// top of it.
		Assert.Equal(new Vector3(0.84f, 0, 0), GameObject.Find("Zombi").transform.position);
		Assert.Equal(new Vector3(3, 1, 0), GameObject.Find("ExploInicial").transform.position);
		// Enough frames for the temporary object's tiempo of 0.5 to pass, so it is gone
		// afterwards.
		Run(25);
		Assert.Null(GameObject.Find("Temporal"));
		Assert.True(GameObject.Find("Plataforma").GetComponent<CreadorSiguientePlataforma>().enabled);
	}

	[Fact]
	public void ExclamationSpawnsOncePerIntervalWhileThePlayerStays()
	{
		var player = Player();
		var sign = Scenes.Add<Exclamacion>("Exclamacion");
		sign.ExclamacionPrefabs = Scenes.Prefab("Signo");
		Run(1);
		// A stay right after start spawns nothing, because the interval has not yet passed.
		sign.gameObject.SendMessage("OnTriggerStay", player);
		Assert.Null(GameObject.Find("Signo"));
		Run(50);
		// Two stays in one frame after the interval should still produce a single sign.
		sign.gameObject.SendMessage("OnTriggerStay", player);
		sign.gameObject.SendMessage("OnTriggerStay", player);
		Assert.Equal(new Vector3(0.85f, 0.36f, 0), GameObject.Find("Signo").transform.position);
		Run(1);
		// The sign is destroyed, and a stay one frame later must not spawn a new one, since the
		// interval starts again after each spawn.
		Object.Destroy(GameObject.Find("Signo"));
		Run(1);
		sign.gameObject.SendMessage("OnTriggerStay", player);
		Assert.Null(GameObject.Find("Signo"));
	}

	// Camera and scenery effects.
	[Fact]
	public void CameraFollowsAndLayersMoveWithinTheirLimits()
	{
		// The camera starts 3 to the left of the player and 5 above it, so both axes have ground
		// to close.
		var player = Scenes.Obj("Player", new Vector3(0, -5, 0)).transform;
		var follow = Scenes.Add<CamVelocidad>("Camara", new Vector3(-3, 0, 0));
		follow.player = player;
		follow.velocidadRapidaX = 1;
		follow.velocidadMediaX = 0.5f;
		follow.velocidadRapidaY = 1;
		var planes = Scenes.Add<ControlPlanosCamara>("Planos");
		planes.camara = Scenes.Obj("Cam", new Vector3(10, 0, 0)).transform;
		planes.PrimerPlano = Scenes.Obj("PrimerPlano", Vector3.zero).transform;
		var layer = Scenes.Add<posicionCapaFondo>("Fondo");
		layer.player = player;
		var look = Scenes.Add<lOOKaT>("Mira");
		look.objetivo = Scenes.Obj("Objetivo", new Vector3(0, 0, 10)).transform;
		Run(50);
		// Over 50 frames at a fast speed of 1 the camera moves one unit toward the player, from x
		// = -3 to -2 and from y = 0 to -1.
		Assert.Equal(-2, follow.transform.position.x, 2);
		Assert.Equal(-1, follow.transform.position.y, 2);
		// The foreground plane is expected at -11 while its camera sits at x = 10.
		Assert.Equal(-11, planes.PrimerPlano.position.x, 3);
		Assert.Equal(1, layer.transform.position.x, 3);
		Assert.Equal(0, look.transform.rotation.eulerAngles.y, 2);
		// Far ahead of the player, the camera falls back at the medium speed.
		follow.transform.position = new Vector3(5, -1, 0);
		Run(50);
		// Ahead of the player the camera uses the medium speed of 0.5 and so moves half as far:
		// from 5 to 4.5 in the same 50 frames.
		Assert.Equal(4.5f, follow.transform.position.x, 2);
		look.objetivo.position = new Vector3(10, 0, 0);
		// The far-off values test the caps. The layer stops at x = 2 with the player at 1000, and
		// the plane and its camera are both held at 300.
		player.position = new Vector3(1000, 0, 0);
		planes.PrimerPlano.position = new Vector3(400, 0, 0);
		Run(1);
		// Moving the target from straight ahead (0, 0, 10) to the side (10, 0, 0) turns the
		// looker's yaw from 0 to 90.
		Assert.Equal(90, look.transform.rotation.eulerAngles.y, 2);
		Assert.Equal(2, layer.transform.position.x, 3);
		Assert.Equal(300, planes.PrimerPlano.position.x);
		Assert.Equal(300, planes.camara.position.x);
	}

	[Fact]
	public void TexturesScrollAndCycleTrailsFadeAndEffectsGrowAndPulse()
	{
		var scroll = Scenes.Add<TexturaMovimiento>("Agua");
		scroll.gameObject.AddComponent<Renderer>();
		var cycle = Scenes.Art(Scenes.Add<cambioTexturas>("Cartel"));
		cycle.gameObject.AddComponent<Renderer>();
		// With tiempo 0.1, each sample of 6 frames is expected to show the next texture. The cycle
		// wraps from textura3 back to textura1.
		cycle.tiempo = 0.1f;
		var trail = Scenes.Add<SombraEmit>("Sombra");
		trail.gameObject.AddComponent<TrailRenderer>();
		var grow = Scenes.Add<Escalar>("Onda");
		grow.limiteEscala = 2;
		var pulse = Scenes.Add<exploTamanio>("Explo");
		pulse.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
		var spin = Scenes.Add<Rotacion>("Engrane");
		spin.velZ = 90;
		Run(1);
		var shown = Enumerable.Range(0, 4).Select(i => { Run(6); return cycle.renderer.material.mainTexture.name; }).ToArray();
		Assert.Equal(new[] { "textura2", "textura3", "textura1", "textura2" }, shown);
		Assert.Equal(new Vector2(0.5f, 0.5f), scroll.renderer.material.GetTextureOffset("_MainTex"));
		// The pulse is expected to shrink the starting scale of 0.35 to 0.29 after 25 frames.
		Assert.Equal(0.29f, pulse.transform.localScale.x, 3);
		Assert.Equal(45, spin.transform.localEulerAngles.z, 1);
		// The growing wave with a scale limit of 2 is expected to have destroyed itself by now.
		Assert.Null(GameObject.Find("Onda"));
		// A velx of 2 set from outside is expected to read back as 0 one frame later.
		scroll.velx = 2;
		Run(1);
		Assert.Equal(0, scroll.velx);
		Run(30);
		Assert.Equal(4.9f, trail.GetComponent<TrailRenderer>().time, 3);
	}

	[Fact]
	public void ThunderAndRandomPitchedSounds()
	{
		var rain = Scenes.Add<lluvia>("Lluvia");
		rain.gameObject.AddComponent<AudioSource>();
		var sound = Scenes.Add<playSonido>("Sonido");
		sound.gameObject.AddComponent<AudioSource>();
		var pitch = Scenes.Add<sonidoRanom>("Tono");
		pitch.gameObject.AddComponent<AudioSource>();
		// After the first frame the one-shot sound has played once, with a pitch between 1 and 2.
		// The random-pitch source has only its pitch set and plays nothing.
		Run(1);
		Assert.Single(sound.audio.played);
		Assert.InRange(sound.audio.pitch, 1, 2);
		Assert.InRange(pitch.audio.pitch, 1, 2);
		Assert.Empty(pitch.audio.played);
		Run(51);
		// After 51 more frames the thunder has sounded once and ambient light is still white.
		// Another 51 frames bring its red channel down to 0.4.
		Assert.Single(rain.audio.played);
		Assert.InRange(rain.audio.pitch, 1.3f, 2);
		Assert.Equal(new Color(1, 1, 1, 1), RenderSettings.ambientLight);
		Run(51);
		Assert.Equal(0.4f, RenderSettings.ambientLight.r, 2);
	}
}
