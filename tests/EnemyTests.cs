using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Enemies, the pig boss and the boss stages 2 and 3.</summary>
public class EnemyTests : Game
{
	/// <summary>
	/// Set by Player and read by later collisions and by PigStage; every test here that reads it
	/// calls Player, directly or through PigStage, first.
	/// </summary>
	static GameObject player;

	static Collider Player(Vector3 position)
	{
		player = Scenes.Obj("Player", position);
		player.tag = "Player";
		player.AddComponent<Rigidbody>().useGravity = false;
		return player.AddComponent<Collider>();
	}

	static T Enemy<T>(string name, Vector3 position) where T : Component, new()
	{
		var enemy = Scenes.Add<T>(name, position);
		enemy.gameObject.AddComponent<Animation>();
		enemy.gameObject.AddComponent<Rigidbody>().useGravity = false;
		return enemy;
	}

	// Enemies.
	[Fact]
	public void HumansFleeSoldiersChaseAndShootByPersonality()
	{
		Player(new Vector3(0, 0, 0));
		var human = Enemy<HumanoIA>("Humano", new Vector3(5, 0, 0));
		var brave = Enemy<SoldadoIA>("Soldado", new Vector3(8, 0, 0));
		brave.personalidad = Personalidad.Valiente;
		// The bullet prefab is made from a scene object through Engine.Prefab; the fired copy is
		// later found by its name, Bala.
		brave.proyectil = Engine.Prefab(Scenes.Add<Rigidbody>("Bala")).transform;
		brave.ptoSpawnBala = brave.transform;
		var coward = Enemy<SoldadoIA>("Cobarde", new Vector3(-5, 0, 0));
		coward.personalidad = Personalidad.Miedoso;
		var lazy = Enemy<SoldadoIA>("Flojo", new Vector3(3, 0, 0));
		lazy.personalidad = Personalidad.Flojo;
		// Half scale on x, which an idle Flojo soldier is expected to leave untouched.
		lazy.transform.localScale = new Vector3(0.5f, 1, 1);
		// Expected after 3 frames, with the player at x=0: the human at x=5 runs away at +2, the
		// brave soldier at x=8 walks toward the player at -2, the coward at x=-5 moves off at -4,
		// and the lazy one stays idle.
		Run(3);
		Assert.Equal(estados.Miedoso, human.estado);
		Assert.Equal(2, human.rigidbody.velocity.x);
		Assert.Equal("run", human.animation.lastPlayed);
		Assert.Equal(estados.Caminando, brave.estado);
		Assert.Equal(-2, brave.rigidbody.velocity.x);
		Assert.Equal(-4, coward.rigidbody.velocity.x);
		Assert.Equal(estados.Ocioso, lazy.estado);
		Assert.Equal(0.5f, lazy.transform.localScale.x);
		// From x=4 the brave soldier is expected to attack within 60 frames, and its bullet to fly
		// toward the player at -5 on x.
		brave.transform.position = new Vector3(4, 0, 0);
		Run(60);
		Assert.Equal(estados.Atacando, brave.estado);
		var bullet = GameObject.Find("Bala");
		Assert.Equal(-5, bullet.GetComponent<Rigidbody>().velocity.x);

		// A player collision is expected to hurt the human and knock it away at +4; once moved to
		// x=50 it is expected to calm back to Ocioso within 60 frames.
		human.gameObject.SendMessage("OnCollisionEnter", new Collision(player, Vector3.zero));
		Run(1);
		Assert.Equal(estados.Dolor, human.estado);
		Assert.Equal(4, human.rigidbody.velocity.x);
		human.transform.position = new Vector3(50, 0, 0);
		Run(60);
		Assert.Equal(estados.Ocioso, human.estado);
	}

	[Fact]
	public void TurretsWakeOnSightFireSleepAndDieFromAHardHit()
	{
		var seen = Player(new Vector3(0, 0, 0));
		var vision = Scenes.Add<VisionPlayer>("Vision");
		var gun = Enemy<MetralletaCactusIA>("Metralleta", new Vector3(3, 0, 0));
		// Both turrets share one VisionPlayer as visor, so an OnTriggerStay or OnTriggerExit sent
		// to it with the player's collider reaches both.
		gun.visor = vision.transform;
		gun.origen = gun.transform;
		gun.bala = Engine.Prefab(Scenes.Add<Rigidbody>("Bala")).transform;
		gun.bala.GetComponent<Rigidbody>().useGravity = false;
		gun.explo = Scenes.Prefab("Fogonazo");
		gun.muerte = Scenes.Prefab("CactusMuerto");
		var flame = Enemy<LanzallamasCactusIA>("Lanzallamas", new Vector3(6, 0, 0));
		flame.visor = vision.transform;
		flame.origen = flame.transform;
		flame.Flama = Scenes.Obj("Flama", Vector3.zero).transform;
		flame.muerte = gun.muerte;
		Run(2);
		// The gun stays in estado 0 until the vision trigger reports the player; after that the
		// transforme animation plays, both turrets reach estado 3 and the flame shows; on exit the
		// gun goes to 2, and 25 frames later back to 0.
		Assert.Equal(0, gun.estado);
		vision.gameObject.SendMessage("OnTriggerStay", seen);
		Run(2);
		Assert.Equal("transforme", gun.animation.lastPlayed);
		Run(25);
		Assert.Equal(3, gun.estado);
		Assert.Equal(3, flame.estado);
		Assert.True(flame.Flama.gameObject.active);
		// The fired bullet's vertical speed is expected to be 40, compared to one decimal place.
		Assert.Equal(40, GameObject.Find("Bala").GetComponent<Rigidbody>().velocity.y, 1);
		vision.gameObject.SendMessage("OnTriggerExit", seen);
		Run(2);
		Assert.Equal(2, gun.estado);
		Assert.False(flame.Flama.gameObject.active);
		Run(25);
		Assert.Equal(0, gun.estado);

		// The two collisions differ only in their vector, 3 versus 9 on x; only the flame thrower,
		// given 9, is expected to be destroyed, with its dead cactus placed at (7, -0.5, 0).
		gun.gameObject.SendMessage("OnCollisionEnter", new Collision(player, new Vector3(3, 0, 0)));
		flame.gameObject.SendMessage("OnCollisionEnter", new Collision(player, new Vector3(9, 0, 0)));
		Run(2);
		Assert.False(gun == null);
		// The stub's Object == reports a destroyed component as equal to null, so this passes once
		// flame is destroyed, even though the reference is still held.
		Assert.True(flame == null);
		Assert.Equal(new Vector3(7, -0.5f, 0), GameObject.Find("CactusMuerto").transform.position);
	}

	[Fact]
	public void PigeonsFlyJunkIsThrownAndCactiSpawn()
	{
		var pigeon = Scenes.Add<palomaIA>("Paloma");
		var thrower = Scenes.Add<LanzaBsura>("Lanzador", new Vector3(2, 0, 0));
		Transform[] junk = Enumerable.Range(1, 5).Select(i => Engine.Prefab(Scenes.Add<Rigidbody>("Cosa")).transform).ToArray();
		thrower.cosa1 = junk[0]; thrower.cosa2 = junk[1]; thrower.cosa3 = junk[2]; thrower.cosa4 = junk[3]; thrower.cosa5 = junk[4];
		var spawns = Scenes.Add<SpawnsCactus>("Spawns");
		spawns.ptsSpawn = new[] { Scenes.Obj("P1", new Vector3(10, 0, 0)).transform, Scenes.Obj("P2", new Vector3(20, 0, 0)).transform };
		// Nine cactus prefabs and spawn points at x=10 and x=20; after 20 frames a cactus is
		// expected at x=10, the first point.
		spawns.Elementos = Enumerable.Range(0, 9).Select(i => Scenes.Prefab("Cactus")).ToArray();
		Run(10);
		// After 10 frames the pigeon is expected above y=4.5 and within 0.3 of x=5 or x=-5, with
		// no junk thrown yet; a thrown piece with non-negative vertical speed is expected by frame
		// 20.
		Assert.True(pigeon.transform.position.y > 4.5f);
		Assert.InRange(System.Math.Abs(pigeon.transform.position.x), 4.7f, 5.3f);
		Assert.Null(GameObject.Find("Cosa"));
		Run(10);
		var thrown = GameObject.Find("Cosa");
		Assert.NotNull(thrown);
		Assert.True(thrown.GetComponent<Rigidbody>().velocity.y >= 0);
		Assert.NotNull(GameObject.Find("Cactus"));
		Assert.Equal(new[] { 10f }, new[] { GameObject.Find("Cactus").transform.position.x });
	}

	// The pig boss.
	static CORE_BOSS1 PigStage()
	{
		Player(new Vector3(0, 0, 0));
		// CerdoIa and DolorCerdo keep static state, so it is reset before a new stage is built.
		CerdoIa.estado = "idle";
		DolorCerdo.esMomentoParaPegarle = false;
		DolorCerdo.golpeado = false;
		var pig = Enemy<CerdoIa>("Cerdo", new Vector3(5, 0, 0));
		pig.gameObject.AddComponent<DolorCerdo>().exploDolor = Scenes.Prefab("Dolor");
		var core = Scenes.Add<CORE_BOSS1>("CORE_BOSS1");
		core.chanchoEnEscena = pig.transform;
		core.chanchoMuerto = Scenes.Prefab("CerdoMuerto");
		core.camara = Scenes.Add<Animation>("Main Camera").transform;
		core.player = player.transform;
		core.guiZombie = Scenes.Add<GUITexture>("GuiZombie");
		core.guiZombie.gameObject.AddComponent<Animation>();
		core.guiCorazonBoss = Scenes.Add<GUITexture>("Corazon");
		// Eleven heart textures, corazon0 to corazon10; the tests expect corazon0 at VidaBoss 150
		// and 135, corazon1 at 134, corazon9 at 14 and corazon10 at 0.
		core.TexturasCorazonBoss = Enumerable.Range(0, 11).Select(i => Scenes.Tex("corazon" + i)).ToArray();
		core.siguienteNivel = "Etapa2-1";
		core.siguienteNivelPrefEtapa = "Etapa2-1";
		core.siguienteNivelPrefMundo = "mundo2";
		return core;
	}

	[Fact]
	public void HitCountsOnlyWhileDistractedAndTheHeartFollows()
	{
		var core = PigStage();
		var pig = GameObject.Find("Cerdo");
		Run(2);
		Assert.Equal("corazon0", core.guiCorazonBoss.texture.name);
		// A hit before the pig is distracted leaves VidaBoss at 150; once CerdoIa.estado is
		// distraido, a hit takes it to 135 and sends the player upward.
		pig.SendMessage("OnCollisionEnter", new Collision(player, Vector3.zero));
		Assert.Equal(150, CORE_BOSS1.VidaBoss);
		CerdoIa.estado = "distraido";
		Run(1);
		pig.SendMessage("OnCollisionEnter", new Collision(player, Vector3.zero));
		Assert.Equal(135, CORE_BOSS1.VidaBoss);
		Assert.True(player.GetComponent<Rigidbody>().velocity.y > 0);
		Run(2);
		Assert.Equal("dolor", CerdoIa.estado);
		Assert.Equal("corazon0", core.guiCorazonBoss.texture.name);
		CORE_BOSS1.VidaBoss = 134;
		Run(1);
		Assert.Equal("corazon1", core.guiCorazonBoss.texture.name);
		CORE_BOSS1.VidaBoss = 14;
		Run(1);
		Assert.Equal("corazon9", core.guiCorazonBoss.texture.name);
		// Breaking contact is expected to clear esMomentoParaPegarle.
		pig.SendMessage("OnCollisionExit", new Collision(player, Vector3.zero));
		Assert.False(DolorCerdo.esMomentoParaPegarle);
	}

	[Fact]
	public void PigAtZeroEndsTheStageAndLoadsTheNextThroughLoadScreen()
	{
		var core = PigStage();
		Run(1);
		// At VidaBoss 0 the dead pig is spawned, the player removed, camBoss1Final played and
		// boss1 saved; Etapa2-1 and mundo2 are expected to be set, through LOADSCREEN, only
		// between frame 143 and frame 163.
		CORE_BOSS1.VidaBoss = 0;
		Run(2);
		Assert.Equal("corazon10", core.guiCorazonBoss.texture.name);
		Assert.NotNull(GameObject.Find("CerdoMuerto"));
		Assert.Null(GameObject.Find("Player"));
		Assert.Equal("camBoss1Final", core.camara.GetComponent<Animation>().lastPlayed);
		Assert.Equal(1, PlayerPrefs.GetInt("boss1"));
		Run(140);
		// No errors are expected to have been recorded over those frames.
		Assert.Empty(Engine.errors);
		Assert.Equal(0, PlayerPrefs.GetInt("mundo2"));
		Run(20);
		Assert.Equal(1, PlayerPrefs.GetInt("Etapa2-1"));
		Assert.Equal(1, PlayerPrefs.GetInt("mundo2"));
		Assert.Equal("Etapa2-1", LOADSCREEN.cargarEtapa);
		Assert.Equal("Etapa2-1", Application.loadedLevelName);
	}

	[Fact]
	public void PigCyclesItsStatesAndDiggersDigOnTheirSurface()
	{
		PigStage();
		var pig = GameObject.Find("Cerdo").GetComponent<CerdoIa>();
		// A short idle time lets the pig pass through its states within the 400-frame limit; the
		// loop stops early once three different estado values have been seen.
		pig.tiempoIdle = 0.1f;
		var digger = Scenes.Add<Excavar>("Excavar");
		digger.Explo = Scenes.Prefab("Tierra");
		digger.Explo2 = Scenes.Prefab("Pared");
		var seen = new System.Collections.Generic.HashSet<string>();
		for (int i = 0; i < 400 && seen.Count < 3; i++) { Run(1); seen.Add(CerdoIa.estado); }
		Assert.Contains("dash", seen);
		Assert.Contains("distraido", seen);
		var ground = Scenes.Add<Collider>("Suelo");
		ground.tag = "Suelo";
		// Two ground contacts with colisionPared false, then, 60 frames later, one with it true
		// and one with the player's collider; by then both a Tierra and a Pared object are
		// expected.
		Excavar.colisionPared = false;
		digger.gameObject.SendMessage("OnTriggerStay", ground);
		digger.gameObject.SendMessage("OnTriggerStay", ground);
		Excavar.colisionPared = true;
		Run(60);
		digger.gameObject.SendMessage("OnTriggerStay", ground);
		digger.gameObject.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
		Assert.NotNull(GameObject.Find("Tierra"));
		Assert.NotNull(GameObject.Find("Pared"));
		Run(1);
		// Destroy is scheduled rather than immediate, so Tierra is only checked as gone after one
		// more frame.
		Object.Destroy(GameObject.Find("Tierra"));
		Run(1);
		Assert.Null(GameObject.Find("Tierra"));
	}

	// Boss stages 2 and 3.
	[Fact]
	public void BossStageLivesAndDeath()
	{
		Player(new Vector3(2, 3, 0));
		var core = Scenes.Add<COREBoss>("COREBoss");
		core.guiVidas = Scenes.Add<GUITexture>("Vidas");
		// Eleven vidas textures; vida 3 is expected to show vidas3 and vida 1 vidas1.
		core.guiVidasTexturas = Scenes.Textures("vidas", 11);
		core.player = player.transform;
		core.CuerpoMuerto = Scenes.Prefab("CuerpoMuerto");
		core.puertas = Scenes.Prefab("Puertas");
		core.puertasPos = new Vector3(9, 0, 0);
		Run(1);
		Assert.Equal("vidas3", core.guiVidas.texture.name);
		COREBoss.vida = 1;
		Run(1);
		Assert.Equal("vidas1", core.guiVidas.texture.name);
		// At vida 0 the player is removed, the dead body takes the player's position (2, 3, 0) and
		// the doors appear at puertasPos.
		COREBoss.vida = 0;
		Run(1);
		Assert.Null(GameObject.Find("Player"));
		Assert.Equal(new Vector3(2, 3, 0), GameObject.Find("CuerpoMuerto").transform.position);
		Assert.Equal(new Vector3(9, 0, 0), GameObject.Find("Puertas").transform.position);
		Run(2);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BossRunnersJumpWhileGroundedMoveAlongZCapSpeedAndTaunt()
	{
		var ground = Scenes.Obj("Suelo", Vector3.zero);
		ground.tag = "Suelo";
		// The two bosses are different types with like-named public fields, so the loop over
		// MonoBehaviour sets cabeza, particulaSalto and velocidadSaltoy by reflection.
		foreach (var boss in new MonoBehaviour[] { Enemy<MovimientoBoss1>("Boss1", Vector3.zero), Enemy<MovimientoBoss3>("Boss3", Vector3.zero) })
		{
			boss.gameObject.AddComponent<AudioSource>();
			var head = boss.GetType().GetField("cabeza");
			head.SetValue(boss, Scenes.Add<Animation>("Cabeza").transform);
			boss.GetType().GetField("particulaSalto").SetValue(boss, Scenes.Prefab("Particula"));
			boss.GetType().GetField("velocidadSaltoy").SetValue(boss, 2000f);
			Scenes.Art(boss);
		}
		var boss1 = GameObject.Find("Boss1").GetComponent<MovimientoBoss1>();
		var boss3 = GameObject.Find("Boss3").GetComponent<MovimientoBoss3>();
		boss1.teclado = true;
		Run(1);
		// Jump input before any ground contact is expected to leave Boss1's vertical speed at 0.
		Run(1, () => Engine.Axis("Vertical", 1));
		Assert.Equal(0, boss1.rigidbody.velocity.y);
		// After contact with the Suelo-tagged object, the next frame's input is expected to give
		// both bosses a vertical speed of about 40, and z speeds of 50 for Boss1 and 20 for Boss3.
		boss1.gameObject.SendMessage("OnCollisionStay", new Collision(ground, Vector3.zero));
		boss3.gameObject.SendMessage("OnCollisionStay", new Collision(ground, Vector3.zero));
		Run(1, () => { Engine.Axis("Vertical", 1); Engine.Axis("Horizontal", 0.5f); Engine.Tilt(new Vector3(0.2f, 0, 0)); });
		Assert.Equal(40, boss1.rigidbody.velocity.y, 1);
		Assert.Equal(40, boss3.rigidbody.velocity.y, 1);
		Assert.Equal(50, boss1.rigidbody.velocity.z);
		Assert.Equal(20, boss3.rigidbody.velocity.z, 3);
		Assert.NotEmpty(boss1.audio.played);
		// One frame later Boss1's vertical speed is expected near 7 and Boss3's just above 20.
		Run(1);
		Assert.Equal(7, boss1.rigidbody.velocity.y, 1);
		Assert.InRange(boss3.rigidbody.velocity.y, 20, 20.01f);
		// Leaving the ground is expected to play jump on the head, after which Vertical input
		// leaves the vertical speed unchanged.
		boss1.gameObject.SendMessage("OnCollisionExit", new Collision(ground, Vector3.zero));
		Assert.Equal("jump", boss1.cabeza.GetComponent<Animation>().lastPlayed);
		float vy = boss1.rigidbody.velocity.y;
		Run(1, () => Engine.Axis("Vertical", 1));
		Assert.Equal(vy, boss1.rigidbody.velocity.y);
	}
}
