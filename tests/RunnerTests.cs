/*
 * Tests the runner in the example's stage Etapa1-1: movement, jumps, the HUD, pause, damage,
 * pickups, boosts and the scenery it touches. Input comes from Engine's tilt, key, button and
 * touch calls, run inside Run so it lands on a given frame. Results are read from the player's
 * Rigidbody and transform, the static CORE and COREBoss values, and PlayerPrefs counters. Boosts
 * and deaths replace or destroy the Player object, so the helpers look it up by name at every call
 * instead of keeping a reference.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The runner in the example's stage 1-1, its HUD, pause, damage, pickups,
/// boosts and the things it touches.</summary>
public class RunnerTests : Game
{
	/// <summary>
	/// Found by name at every call: a boost swaps in a new Player, and after a death this returns
	/// null.
	/// </summary>
	static GameObject Player() { return GameObject.Find("Player"); }
	static movimientoRunner Runner() { return Player().GetComponent<movimientoRunner>(); }
	static Collider PlayerCollider() { return Player().GetComponent<Collider>(); }
	/// <summary>
	/// Field of view of the stage's main camera, which the jump test expects to widen in the air.
	/// </summary>
	static float Fov() { return GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView; }

	// Run and jump.
	[Fact]
	public void RunnerRunsJumpsTwiceAtMostAndTheCameraZooms()
	{
		Load("Etapa1-1");
		// Tilting fully for 20 frames brings the x velocity to 9 and leaves the view at 55.
		Run(20, () => Engine.Tilt(new Vector3(1, 0, 0)));
		Assert.Equal(9, Player().GetComponent<Rigidbody>().velocity.x, 3);
		Assert.Equal(55, Fov());
		// Releasing the up key starts a jump with a y velocity between 4.7 and 5.1. Releasing
		// Fire1 jumps again from above 5.
		Run(1, () => Engine.KeyUp(KeyCode.UpArrow));
		Assert.InRange(Player().GetComponent<Rigidbody>().velocity.y, 4.7f, 5.1f);
		Run(10);
		Assert.True(Fov() > 57);
		Run(1, () => Engine.ButtonUp("Fire1"));
		float vy = Player().GetComponent<Rigidbody>().velocity.y;
		Assert.True(vy > 5);
		// A third attempt by touch lowers the y velocity instead of raising it, and the jump count
		// reads 3.
		Run(1, () => Engine.Touch(TouchPhase.Began, new Vector2(640, 300), Vector2.zero));
		Assert.True(Player().GetComponent<Rigidbody>().velocity.y < vy);
		Assert.Equal(3, Runner().cantSaltos);
		// After landing at y = 0 the count is back to 0 and a new jump works, leaving the jump
		// particle under the player.
		Run(150);
		Assert.Equal(0, Player().transform.position.y);
		Assert.Equal(0, Runner().cantSaltos);
		Run(1, () => Engine.KeyUp(KeyCode.UpArrow));
		Assert.InRange(Player().GetComponent<Rigidbody>().velocity.y, 4.7f, 5.1f);
		Assert.NotNull(GameObject.Find("Player/ParticulaSalto"));
	}

	[Fact]
	public void LaunchPadsPushTheRunner()
	{
		Load("Etapa1-1");
		var pad = Add<Impulsor>("Impulsor");
		pad.gameObject.AddComponent<AudioSource>();
		pad.explo = Scenes.Prefab("Explo");
		pad.velocidad = new Vector3(2, 1, 0);
		var body = Player().GetComponent<Rigidbody>();
		// Entering the pad stops the body and turns its gravity off.
		pad.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.False(body.useGravity);
		// Each stay raises the y velocity by 1, the pad's y, so three stays give 3. Exit adds one
		// more, making 4, gives gravity back and sets the runner's boost speed to 10.
		for (int i = 0; i < 3; i++) pad.gameObject.SendMessage("OnTriggerStay", PlayerCollider());
		Assert.Equal(3, body.velocity.y);
		pad.gameObject.SendMessage("OnTriggerExit", PlayerCollider());
		Assert.Equal(4, body.velocity.y);
		Assert.True(body.useGravity);
		Assert.Equal(10, Runner().boostVelocidad);
		Run(1);
		Assert.Equal(16, body.velocity.x, 3);
		Assert.NotNull(GameObject.Find("Explo"));

		// The launch component is expected to set the boost to 4 on its first frame. It halves the
		// time scale with gravity off 30 frames later, and within 110 more restores the time scale
		// and removes itself.
		var launch = Player().AddComponent<ImpulsoInicial>();
		Run(1);
		Assert.Equal(4, Runner().boostVelocidad, 1);
		Run(30);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(body.useGravity);
		Run(110);
		Assert.Equal(1, Time.timeScale);
		Assert.InRange(Runner().boostVelocidad, 5, 6);
		// Compared with == null because a destroyed Unity object equals null under its overloaded
		// operator.
		Assert.True(launch == null);

		var junk = Scenes.Add<ImpulsoSinEfecto>("Basura");
		junk.gameObject.AddComponent<Rigidbody>().useGravity = false;
		Run(1);
		// The junk body gets x and z velocities between 100 and 200.
		Assert.InRange(junk.rigidbody.velocity.x, 100, 200);
		Assert.InRange(junk.rigidbody.velocity.z, 100, 200);
	}

	[Fact]
	public void CharacterControllerRunnerJumpsAndDiesBelowItsDeathLine()
	{
		// Three lives, so the runner is not killed through lost lives before it falls below its
		// death line.
		CORE.vida = 3;
		var runner = Scenes.Add<MovimientoNoRigido>("NoRigido", new Vector3(0, 30, 0));
		var controller = runner.gameObject.AddComponent<CharacterController>();
		controller.isGrounded = true;
		runner.estado = "enSuelo";
		runner.zombi = Scenes.Add<Animation>("Zombi").transform;
		runner.CuerpoMuerto = Scenes.Prefab("CuerpoMuerto");
		runner.puertas = Scenes.Prefab("Puertas");
		runner.velocidadSalto = 10;
		runner.tiempoSalto = 0.2f;
		// The test stands in for collision: the ground is at y = 30.
		System.Action ground = () =>
		{
			var p = runner.transform.position;
			if (p.y < 30) runner.transform.position = new Vector3(p.x, 30, p.z);
			// isGrounded is computed from the position read before the clamp, so any frame that
			// ended at or below 30 counts as grounded.
			controller.isGrounded = p.y <= 30;
		};
		Run(5, ground);
		// Five frames of walking move it 0.05 in x.
		Assert.Equal(0.05f, runner.transform.position.x, 4);
		// Up on the vertical axis while grounded starts a jump, state iniciarSalto. Three frames
		// later it is above 30 and playing jump.
		Run(1, () => { ground(); Engine.Axis("Vertical", 1); });
		Assert.Equal("iniciarSalto", runner.estado);
		Run(3, ground);
		Assert.True(runner.transform.position.y > 30);
		Assert.Equal("jump", runner.zombi.GetComponent<Animation>().lastPlayed);
		// By 200 frames it has landed and is back to enSuelo, and 10 more frames leave it on the
		// ground at 30.
		Run(200, ground);
		Assert.Equal("enSuelo", runner.estado);
		Run(10, ground);
		Assert.Equal(30, runner.transform.position.y);
		Run(1, () => { ground(); Engine.Axis("Vertical", 1); });
		Assert.Equal("iniciarSalto", runner.estado);
		// Moved to y = 10 with no ground clamp, it dies within 3 frames, leaving the corpse and
		// doors prefabs.
		runner.transform.position = new Vector3(0, 10, 0);
		Run(3);
		Assert.True(runner == null);
		Assert.NotNull(GameObject.Find("CuerpoMuerto"));
		Assert.NotNull(GameObject.Find("Puertas"));
	}

	// HUD and stats.
	[Fact]
	public void HudShowsScoreDistanceLivesMeterAndAirtime()
	{
		Load("Etapa1-1");
		CORE.puntos = 5;
		CORE.vida = 2;
		// Score 5 shows on both the text and its shadow. x = 10 is shown as 30 m., and two lives
		// as the vidas2 image.
		Player().transform.position = new Vector3(10, 0, 0);
		Run(1);
		Assert.Equal("5", GameObject.Find("GUI_Puntos").GetComponent<GUIText>().text);
		Assert.Equal("5", GameObject.Find("GUI_PuntosSombra").GetComponent<GUIText>().text);
		Assert.Equal("30 m.", GameObject.Find("GUI_Kms").GetComponent<GUIText>().text);
		Assert.Equal("vidas2", GameObject.Find("GUI_Vidas").GetComponent<GUITexture>().texture.name);
		// A meter of 10.5 becomes a life: three lives, a VidaExtra effect, and the meter frame
		// back to image 0. A value of 7 shows frame 7.
		CORE.recuperarVida = 10.5f;
		Run(1);
		Assert.Equal(3, CORE.vida);
		Assert.NotNull(GameObject.Find("VidaExtra"));
		Assert.Equal("marcoCerebro0", GameObject.Find("GUI_Cerebro").GetComponent<GUITexture>().texture.name);
		CORE.recuperarVida = 7;
		Run(1);
		Assert.Equal("marcoCerebro7", GameObject.Find("GUI_Cerebro").GetComponent<GUITexture>().texture.name);

		// A strong upward velocity shows the speed filter Filtro3. Stopping removes Filtro1.
		Player().GetComponent<Rigidbody>().velocity = new Vector3(0, 30, 0);
		Run(2);
		Assert.True(GameObject.Find("Filtro3") != null);
		Run(1, () => Player().GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0));
		Assert.Null(GameObject.Find("Filtro1"));
		// Gravity off and the runner disabled keep the player hanging. After 110 frames
		// saltoMaximo is stored as 2.
		Player().GetComponent<Rigidbody>().useGravity = false;
		Runner().enabled = false;
		Run(110);
		Assert.Equal(2, PlayerPrefs.GetInt("saltoMaximo"));
	}

	[Fact]
	public void HudIsPlacedFromTheScreenSize()
	{
		var hud = Scenes.Add<AcomodamientoGUIVida>("HUD");
		hud.textoCerebro = Scenes.Add<GUIText>("Texto");
		hud.textoCerebroSombra = Scenes.Add<GUIText>("Sombra");
		hud.guiVida = Scenes.Add<GUITexture>("Vida");
		hud.guiCerebro = Scenes.Add<GUITexture>("Cerebro");
		hud.guiCerebroFondo = Scenes.Add<GUITexture>("Fondo");
		hud.posGuiCerebro = new Vector2(50, 10);
		var boss = Scenes.Add<AcomodamientoGUIVidaBoss>("HUDBoss");
		boss.guiVida = hud.guiVida;
		boss.guiExploFondo = hud.guiCerebroFondo;
		boss.guiCorazon = Scenes.Add<GUITexture>("Corazon");
		boss.tamguiCorazon = 20;
		var general = Scenes.Add<AcomodamientoGeneral>("General");
		general.gameObject.AddComponent<GUITexture>();
		var corner = Scenes.Add<GuiAcomodamiento>("Esquina");
		corner.gameObject.AddComponent<GUITexture>();
		var km = Scenes.Add<Kilometros>("Kms");
		km.guiKlm = Scenes.Add<GUIText>("KmsTexto");
		km.Player = Scenes.Add<Rigidbody>("Player").transform;
		km.Player.GetComponent<Rigidbody>().useGravity = false;
		km.Player.GetComponent<Rigidbody>().velocity = new Vector3(8, 0, 0);
		Run(2);
		// Each element is placed from the screen size: the life image at the same offset as the
		// text, the brain meter at the position set in posGuiCerebro, and the corner texture
		// against the screen edge.
		Assert.Equal(new Vector2(64, 36), hud.textoCerebro.pixelOffset);
		Assert.Equal(new Rect(64, 36, 128, 128), hud.guiVida.pixelInset);
		Assert.Equal(new Rect(640, 72, 128, 128), hud.guiCerebro.pixelInset);
		Assert.Equal(new Rect(64, 36, 256, 256), boss.guiCorazon.pixelInset);
		Assert.Equal(new Rect(320, 180, 320, 180), general.guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 592, 128, 128), corner.guiTexture.pixelInset);
		// With the player held at an x speed of 8 for 110 more frames, the distance label reads 4.
		Run(110);
		Assert.Equal("4", km.guiKlm.text);
	}

	// Pause menu.
	[Fact]
	public void TopTouchPausesAndTheMenuResumesLeavesOrQuits()
	{
		Load("Etapa1-1");
		// A touch near the top of the screen pauses on the following frame. Time.time and the
		// player's x then stay fixed for 25 frames.
		Run(1, () => Engine.Touch(TouchPhase.Stationary, new Vector2(640, 700), Vector2.zero));
		Run(1);
		Assert.Equal(0, Time.timeScale);
		float t = Time.time, x = Player().transform.position.x;
		Run(25);
		Assert.Equal(t, Time.time);
		Assert.Equal(x, Player().transform.position.x);
		// Resume sets the time scale back to 1, clears pausa and zeroes the x velocity, and the
		// runner then moves on again.
		Press("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Player().GetComponent<Rigidbody>().velocity.x);
		Assert.False(CORE.pausa);
		Run(5);
		Assert.True(Player().transform.position.x > x);
		// The pause flag is set again and a frame runs before each press, because Press acts on
		// the controls drawn in the previous frame.
		CORE.pausa = true;
		Run(1);
		Press("exit");
		Assert.True(Engine.quit);
		CORE.pausa = true;
		Run(1);
		// Menu sends the loading screen to the stage menu and clears the pause flag.
		Press("Menu");
		Run(1);
		Assert.Equal("MenuSeleccion Etapas", LOADSCREEN.cargarEtapa);
		Assert.Equal("LoadScreen", Application.loadedLevelName);
		Assert.False(CORE.pausa);
	}

	// Damage and death.
	static AplicarDanio Danger(bool continuo, bool boss)
	{
		// A hazard with a sound source and wound and life-drop prefabs. It deals 1 by default and
		// finds its target itself.
		var hit = Scenes.Add<AplicarDanio>("Peligro");
		hit.gameObject.AddComponent<AudioSource>();
		hit.heridaZombie = Scenes.Prefab("Herida");
		hit.soltarVida = Scenes.Prefab("Vida");
		hit.cantidad = 1;
		hit.danioContinuo = continuo;
		hit.isBoss = boss;
		hit.autoBusqueda = true;
		return hit;
	}

	[Fact]
	public void HitTakesItsAmountOnceAndDeathLeavesTheCorpse()
	{
		Load("Etapa1-1");
		var hit = Danger(false, false);
		hit.cantidad = 2;
		Run(1);
		// A hit of 2 leaves one life and a wound effect, and destroys the one-shot hazard.
		hit.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Run(3);
		Assert.Equal(1, CORE.vida);
		Assert.NotNull(GameObject.Find("Herida"));
		Assert.True(hit == null);
		// Setting the door position before lives reach 0 places the doors prefab there when the
		// player dies.
		var doors = Runner().puertasPos = new Vector3(4, 0, 0);
		CORE.vida = 0;
		Run(2);
		Assert.Null(Player());
		Assert.NotNull(GameObject.Find("CuerpoMuerto"));
		Assert.Equal(doors, GameObject.Find("Puertas").transform.position);

		CORE.caminoRecorrido = 40;
		PlayerPrefs.SetInt("cantCaminoRecorrido", 100);
		// Dying adds 1 to the death count and adds this run's 40 to the stored 100, giving 140.
		Scenes.Add<MuerteYReset>("Muerte");
		Run(2);
		Assert.Equal(1, PlayerPrefs.GetInt("CantMuertes"));
		Assert.Equal(140, PlayerPrefs.GetInt("cantCaminoRecorrido"));
		int level = Application.loadedLevel;
		// The reset object lasts past 450 frames and by 510 has reloaded the same level with a new
		// player.
		Run(450);
		Assert.NotNull(GameObject.Find("Muerte"));
		Run(60);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Null(GameObject.Find("Muerte"));
		Assert.NotNull(Player());
	}

	[Fact]
	public void ContinuousDamageKeepsHurtingAndBossDamageHitsTheBoss()
	{
		Load("Etapa1-1");
		var hit = Danger(true, false);
		Run(1);
		hit.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		// A continuous hazard keeps dealing damage over 12 frames, leaving one life, and is not
		// destroyed.
		Run(12);
		Assert.Equal(1, CORE.vida);
		Assert.False(hit == null);

		COREBoss.vida = 10;
		var boss = Danger(false, true);
		Run(1);
		boss.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		// A one-shot boss hazard takes 1 from the boss's 10. The continuous one then takes 2 more
		// over 12 frames.
		Run(2);
		Assert.Equal(9, COREBoss.vida);
		Object.Destroy(hit.gameObject);
		var drain = Danger(true, true);
		Run(1);
		drain.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Run(12);
		Assert.Equal(7, COREBoss.vida);
		// Staying inside plays the sound through instead of restarting it.
		Scenes.Add<Animation>("Zombie1");
		// Three stays in a row are expected to play the hazard's sound only once.
		for (int i = 0; i < 3; i++) drain.gameObject.SendMessage("OnTriggerStay", PlayerCollider());
		Assert.Single(drain.audio.played);

		var line = Scenes.Add<deadLine>("DeadLine");
		Run(1);
		// A stay on the dead line marks the runner dead and sets lives to 0.
		line.gameObject.SendMessage("OnTriggerStay", PlayerCollider());
		Assert.True(Runner().muerto);
		Assert.Equal(0, CORE.vida);
	}

	// Pickups.
	[Fact]
	public void BrainCountsLeavesPointsAndFillsTheMeter()
	{
		Load("Etapa1-1");
		CORE.recuperarVida = 0;
		// In the first 30 frames the runner reaches the stage's brain. Picking it up adds one to
		// the brain count, one point and 0.5 to the meter, and leaves a Puntos effect.
		Run(30);
		Assert.Null(GameObject.Find("Cerebro"));
		Assert.Equal(1, PlayerPrefs.GetInt("cantCerebros"));
		Assert.Equal(1, CORE.puntos);
		Assert.Equal(0.5f, CORE.recuperarVida);
		Assert.NotNull(GameObject.Find("Puntos"));
		var logo = GameObject.Find("LOGO_CEREBROS").transform;
		// The brain logo grows past 0.04, is back under 0.05 ten frames later, and rests at 0.03.
		Assert.True(logo.localScale.x > 0.04f);
		Run(10);
		Assert.True(logo.localScale.x < 0.05f);
		Run(300);
		Assert.Equal(0.03f, logo.localScale.x);
		Assert.Equal("1", GameObject.Find("GUI_Puntos").GetComponent<GUIText>().text);
	}

	[Fact]
	public void SpawnerMagnetAndMeterCounter()
	{
		Load("Etapa1-1");
		var spawner = Scenes.Add<spawnerCerebros>("Spawner", new Vector3(5, 1, 0));
		spawner.Cerebros = new[] { Scenes.Prefab("CerebroA"), Scenes.Prefab("CerebroB") };
		var puntaje = Scenes.Add<GUIText>("puntaje");
		puntaje.text = "4";
		var meter = Scenes.Add<buscarMedidorDestruccion>("Medidor", new Vector3(10, 5, 0));
		var brain = Scenes.Add<iman>("CerebroIman");
		Run(2);
		// The spawner destroys itself and leaves one of its two prefabs at its own position; which
		// one is random, so both names are tried.
		Assert.Null(GameObject.Find("Spawner"));
		var made = GameObject.Find("CerebroA") ?? GameObject.Find("CerebroB");
		Assert.Equal(new Vector3(5, 1, 0), made.transform.position);
		var magnet = Scenes.Add<Collider>("Iman", new Vector3(10, 0, 0));
		// A magnet collider at x = 10 pulls the brain to x = 2. A stay from the player leaves it
		// there.
		brain.gameObject.SendMessage("OnTriggerStay", magnet);
		Assert.Equal(2, brain.transform.position.x, 3);
		brain.gameObject.SendMessage("OnTriggerStay", PlayerCollider());
		Assert.Equal(2, brain.transform.position.x, 3);
		Assert.True(meter.transform.position.y < 5);
		// A boost replaces the player; the meter follows the new one.
		float x = meter.transform.position.x;
		// The meter has to find the new Player after the swap, so its x must grow past the old
		// value.
		Object.Destroy(Player());
		Scenes.Runner("Player", new Vector3(30, 0, 0));
		Run(2);
		Assert.True(meter.transform.position.x > x);
		// Touching the meter raises the score text from 4 to 5 and sets the player's scale to 0.4.
		// The meter is destroyed on the next frame.
		meter.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Assert.Equal("5", puntaje.text);
		Assert.Equal(new Vector3(0.4f, 0.4f, 0.4f), Player().transform.localScale);
		Run(1);
		Assert.True(meter == null);
	}

	// Boosts.
	static movimientoRunner Boosted(string name)
	{
		// A runner copy that shares the current runner's zombieChico, turned into a prefab for the
		// buff to instantiate.
		var boosted = Scenes.Runner(name, Vector3.zero);
		boosted.zombieChico = Runner().zombieChico;
		return Engine.Prefab(boosted);
	}

	[Fact]
	public void FireBoostSwapsTheRunnerGivesAStrongThirdJumpAndEnds()
	{
		Load("Etapa1-1");
		var buff = Scenes.Add<BuffFuego>("BuffFuego");
		buff.fuego = Boosted("Fuego").transform;
		Run(1);
		var old = Player();
		buff.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		// Entered twice, yet the boost use count is expected to be 1.
		buff.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Run(2);
		Assert.True(old == null);
		Assert.Equal("fuego", Runner().BOOST);
		Assert.Equal(1, PlayerPrefs.GetInt("cantUsosBoost"));
		Assert.Equal(1, PlayerPrefs.GetInt("primeraVezFuego"));
		// The boost replaces the runner and raises the music pitch to 1.2.
		Assert.Equal(1.2f, GameObject.Find("Main Camera").GetComponent<AudioSource>().pitch);
		var body = Player().GetComponent<Rigidbody>();
		Run(1, () => Engine.KeyUp(KeyCode.UpArrow));
		Run(1, () => Engine.KeyUp(KeyCode.UpArrow));
		float vy = body.velocity.y;
		// The third jump adds between 6.2 and 6.6 to the y velocity.
		Run(1, () => Engine.KeyUp(KeyCode.UpArrow));
		Assert.InRange(body.velocity.y - vy, 6.2f, 6.6f);
		// After 260 frames the boost ends, setting the runner back to normal and the pitch back to
		// 1.
		Run(260);
		Assert.Equal("normal", Runner().BOOST);
		Assert.Equal(1f, GameObject.Find("Main Camera").GetComponent<AudioSource>().pitch);
	}

	[Fact]
	public void GiantHoldsLifeGhostFloatsWithThreeHalfJumpsAndMagnetEnds()
	{
		Load("Etapa1-1");
		var giant = Scenes.Add<BuffGigante>("BuffGigante");
		giant.gigante = Boosted("Gigante").transform;
		Object.Destroy(GameObject.Find("CORE"));
		Run(1);
		giant.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Run(2);
		// While giant, lives set to 1 read 10 after a frame.
		CORE.vida = 1;
		Run(1);
		Assert.Equal(10, CORE.vida);
		Assert.Equal(1, PlayerPrefs.GetInt("primeraVezGigante"));

		var ghost = Scenes.Add<buffFantasma>("BuffFantasma");
		ghost.fantasma = Boosted("Fantasma").transform;
		ghost.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Run(2);
		Assert.Equal("fantasma", Runner().BOOST);
		var body = Player().GetComponent<Rigidbody>();
		// The ghost has no gravity and slows the music to 0.8. Four up-key releases leave a y
		// velocity of 7.5.
		Assert.False(body.useGravity);
		Assert.Equal(0.8f, GameObject.Find("Main Camera").GetComponent<AudioSource>().pitch);
		for (int i = 0; i < 4; i++) Run(1, () => Engine.KeyUp(KeyCode.UpArrow));
		Assert.Equal(7.5f, body.velocity.y, 1);

		var magnet = Scenes.Add<buffIman>("BuffIman");
		magnet.ImanPlayer = Boosted("ImanPlayer").transform;
		magnet.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Run(2);
		Assert.Equal("Iman", Runner().BOOST);
		// Three boosts taken in this test give a use count of 3. The magnet ends after 260 frames
		// and gravity returns.
		Assert.Equal(3, PlayerPrefs.GetInt("cantUsosBoost"));
		Run(260);
		Assert.Equal("normal", Runner().BOOST);
		Assert.True(Player().GetComponent<Rigidbody>().useGravity);
	}

	// Breakables and contacts.
	[Fact]
	public void BreakableBreaksAboveItsStrengthAndCountsHumans()
	{
		Load("Etapa1-1");
		var human = Scenes.Add<alTocarCambiarTransform>("Humano", new Vector3(2, 0, 0));
		human.cambio = Scenes.Prefab("HumanoRoto");
		human.esHumano = true;
		human.fortaleza = 3;
		// With strength 3, a player hit at speed 2 does not break the human, and a rock at 9 does
		// not either since it is not the player.
		human.gameObject.SendMessage("OnCollisionEnter", new Collision(Player(), new Vector3(2, 0, 0)));
		human.gameObject.SendMessage("OnCollisionEnter", new Collision(Scenes.Obj("Roca", Vector3.zero), new Vector3(9, 0, 0)));
		Run(1);
		Assert.False(human == null);
		// A player hit at speed 4 breaks it, counts a human killed and leaves the broken prefab at
		// the human's position.
		human.gameObject.SendMessage("OnCollisionEnter", new Collision(Player(), new Vector3(4, 0, 0)));
		Run(1);
		Assert.True(human == null);
		Assert.Equal(1, PlayerPrefs.GetInt("cantHumanosMuertos"));
		Assert.Equal(new Vector3(2, 0, 0), GameObject.Find("HumanoRoto").transform.position);

		var cactus = Scenes.Add<choqueCactusPlayer>("Cactus");
		cactus.gameObject.AddComponent<Rigidbody>().useGravity = false;
		// A normal runner leaves the cactus's gravity off; a runner with the Gigante boost turns
		// it on.
		cactus.gameObject.SendMessage("OnCollisionEnter", new Collision(Player(), Vector3.zero));
		Assert.False(cactus.rigidbody.useGravity);
		Runner().BOOST = "Gigante";
		cactus.gameObject.SendMessage("OnCollisionEnter", new Collision(Player(), Vector3.zero));
		Assert.True(cactus.rigidbody.useGravity);
	}

	[Fact]
	public void LandingDustFireSwingDarkGrassMusicAndHint()
	{
		Load("Etapa1-1");
		var cam = GameObject.Find("Main Camera");
		var landing = Scenes.Add<CaerAlSuelo>("Caida", new Vector3(0, 2, 0));
		landing.explo1 = Scenes.Prefab("Polvo1");
		landing.explo2 = Scenes.Prefab("Polvo2");
		landing.explo3 = Scenes.Prefab("Polvo3");
		Run(1);
		// Hitting the ground at y speed -5 makes the middle dust, Polvo2, one unit below the
		// object, not Polvo3. The camera plays its default clip.
		landing.gameObject.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Suelo"), new Vector3(0, -5, 0)));
		Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("Polvo2").transform.position);
		Assert.Null(GameObject.Find("Polvo3"));
		Assert.Equal("default", cam.GetComponent<Animation>().lastPlayed);

		var burner = Scenes.Add<Quemador>("Quemador");
		burner.fuego = Scenes.Prefab("Fuego");
		burner.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		// The fire is expected to be attached under the player's body, at
		// Player/Zombie/ZombieCuerpo.
		Assert.NotNull(GameObject.Find("Player/Zombie/ZombieCuerpo/Fuego"));

		var swing = Scenes.Add<Columpio>("Columpio", Player().transform.position + new Vector3(0, 2, 0));
		swing.velZ = 180;
		// Contact makes the player a child of the swing; exit puts it back under CORE at the same
		// world position.
		swing.gameObject.SendMessage("OnCollisionEnter", new Collision(Player(), Vector3.zero));
		Assert.NotNull(GameObject.Find("Columpio/Player"));
		Run(24);
		// Hung 2 below the swing's pivot, the rider is carried up its arc as it turns toward 90 degrees.
		var riding = Player().transform.position;
		Assert.True(riding.y > 1);
		swing.gameObject.SendMessage("OnCollisionExit", new Collision(Player(), Vector3.zero));
		Assert.NotNull(GameObject.Find("CORE/Player"));
		Assert.Equal(riding, Player().transform.position);

		var dark = Scenes.Add<Oscurecer>("Oscurecer");
		dark.color = new Color(0.1f, 0.1f, 0.1f, 1);
		// Entering the dark zone sets the ambient light to the zone's color.
		dark.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		Assert.Equal(dark.color, RenderSettings.ambientLight);

		var grass = Scenes.Add<Pasto>("Pasto");
		grass.pasto = Scenes.Add<Animation>("PastoModelo").transform;
		grass.pasto.gameObject.AddComponent<AudioSource>();
		grass.particulaPasto = Scenes.Prefab("Particula");
		var faster = Scenes.Add<acelerarMusica>("Acelerar");
		faster.camara = cam.transform;
		var hint = Scenes.Add<Tutorial>("Tutorial");
		hint.gameObject.AddComponent<AudioSource>();
		hint.textura = Scenes.Add<GUITexture>("Pista");
		var crash = Scenes.Add<DetectorChoques>("Detector");
		crash.auto = cam.transform;
		Run(2);
		// The grass idles at first. On the player's entry it plays movPasto and spawns its
		// particle.
		Assert.Equal("idlePasto", grass.pasto.GetComponent<Animation>().lastPlayed);
		grass.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		faster.gameObject.SendMessage("OnTriggerEnter", PlayerCollider());
		crash.gameObject.SendMessage("OnCollisionEnter", new Collision(Player(), Vector3.zero));
		Assert.Equal("movPasto", grass.pasto.GetComponent<Animation>().lastPlayed);
		Assert.NotNull(GameObject.Find("Particula"));
		// The speed-up trigger sets the camera music pitch to 2. The crash detector sets the
		// camera rotation's z component to 0.01.
		Assert.Equal(2, cam.GetComponent<AudioSource>().pitch);
		Assert.Equal(0.01f, cam.transform.rotation.z);
		hint.gameObject.SendMessage("OnTriggerStay", PlayerCollider());
		// Over 12 frames the hint is expected to blink, being shown in some and hidden in others,
		// with its sound played once.
		var shown = Enumerable.Range(0, 12).Select(i => { Run(1); return hint.textura.enabled; }).ToArray();
		Assert.Contains(true, shown);
		Assert.Contains(false, shown);
		Assert.Single(hint.audio.played);
		// Exit hides the hint and destroys the Tutorial component on the next frame.
		hint.gameObject.SendMessage("OnTriggerExit", PlayerCollider());
		Run(1);
		Assert.False(hint.textura.enabled);
		Assert.True(hint == null);
	}
}
