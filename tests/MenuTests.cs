using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menus, static screens, loading screens and intros.</summary>
public class MenuTests : Game
{
	/// <summary>
	/// Name of the clip last played on the component's Animation. It is null when nothing has
	/// played, which is what the edge test expects at the first panel.
	/// </summary>
	static string Clip(Component c) { return c.GetComponent<Animation>().lastPlayed; }

	// World picker by swipe (MenuSeleccionEtapas and au).
	[Fact]
	public void SwipeMovesOnePanelAndWorldOneLoads()
	{
		// Both picker types go through the same swipe sequence, each with its own Animation added
		// before its first frame.
		foreach (var picker in new MonoBehaviour[] { Add<MenuSeleccionEtapas>("Picker"), Add<au>("Picker2") })
		{
			picker.gameObject.AddComponent<Animation>();
			Run(1);
			Swipe(-30);
			Run(1);
			Assert.Equal("animacion12", Clip(picker));
			// A second swipe while animacion12 is running does not change the clip at once; 60
			// frames later animacion23 is expected to be the last one played.
			Swipe(-30);
			Run(1);
			Assert.Equal("animacion12", Clip(picker));
			Run(60);
			Assert.Equal("animacion23", Clip(picker));
			Run(60);
			Swipe(30);
			Run(1);
			Assert.Equal("animacion32", Clip(picker));
			// The first picker is removed so that the later nivel_1 press uses the second one's
			// control.
			if (picker is MenuSeleccionEtapas) Object.Destroy(picker.gameObject);
		}
		Run(1);
		Press("nivel_1");
		Run(1);
		Assert.Equal("mundo1", Application.loadedLevelName);
	}

	[Fact]
	public void PickerStopsAtEitherEndAndLockedWorldShowsTheBlock()
	{
		var picker = Add<MenuSeleccionEtapas>("Picker");
		picker.gameObject.AddComponent<Animation>();
		Run(1);
		// A backward swipe on the first panel plays nothing.
		Swipe(30);
		Run(61);
		Assert.Null(Clip(picker));
		// Five forward swipes from panel 1 stop at the last move, 4 to 5, so the fifth swipe adds
		// no clip.
		for (int i = 0; i < 5; i++) { Swipe(-30); Run(61); }
		Assert.Equal("animacion45", Clip(picker));
		Assert.Equal(0, picker.touchDelta.x);
		Assert.Equal(2, Engine.Drawn.Count(c => c.texture == "imagen_block_world" && c.rect.x > 1280 && c.rect.x < 3840));
		// Unlocking mundo2 and placing its rect on screen lets Press find the nivel_2 control at
		// its new place.
		PlayerPrefs.SetInt("mundo2", 1);
		picker.level_2 = new Rect(0, 0, Screen.width, Screen.height);
		picker.level_1 = new Rect(-Screen.width, 0, Screen.width, Screen.height);
		Run(1);
		Press("nivel_2");
		Run(1);
		Assert.Equal("mundo2", Application.loadedLevelName);
	}

	// Stage grid (am).
	[Fact]
	public void StageGridLocksByKeyAndSendsTheStageNamed()
	{
		var grid = Add<am>("Grid");
		string[] keys = { "etapa2", "etapa3", "etapa4", "etapa5", "etapa6", "etapa7", "etapa8", "etapa9", "boss" };
		// Reflection gives each stage-key field the value "Etapa-" plus its name. Only the key for
		// etapa2 is then unlocked in PlayerPrefs.
		foreach (var k in keys) typeof(am).GetField(k).SetValue(grid, "Etapa-" + k);
		grid.entrar_etapa_2 = "Etapa1-2";
		PlayerPrefs.SetInt("Etapa-etapa2", 1);
		Run(1);
		// With one key unlocked two buttons are drawn and the other eight stages show the block
		// image.
		Assert.Equal(2, Engine.Drawn.Count(c => c.kind == "Button"));
		Assert.Equal(8, Engine.Drawn.Count(c => c.texture == "etapa_block"));
		var second = Engine.Drawn.Where(c => c.kind == "Button").ElementAt(1);
		// The click itself sets cargarEtapa to the stage-2 name; the LoadScreen level loads on the
		// following frame.
		Click(second.rect.x + 5, second.rect.y + 5);
		Assert.Equal("Etapa1-2", LOADSCREEN.cargarEtapa);
		Run(1);
		Assert.Equal("LoadScreen", Application.loadedLevelName);
	}

	// Stage carousel (MenuSeleccionEtapas2).
	static MenuSeleccionEtapas2 Carousel()
	{
		// Art is applied so the carousel has its buttons' textures. rect is given as fractions of
		// the screen.
		var menu = Scenes.Art(new GameObject("Carousel").AddComponent<MenuSeleccionEtapas2>());
		menu.anim = menu.gameObject.AddComponent<Animator>();
		menu.rect = new Rect(0.4f, 0.1f, 0.2f, 0.2f);
		// Every public field whose name starts with engrane gets a Rotacion transform. Only
		// engrane1 turns (velZ 90), so its angle shows whether the gears are running.
		var gears = typeof(MenuSeleccionEtapas2).GetFields().Where(f => f.Name.StartsWith("engrane")).ToArray();
		foreach (var f in gears) f.SetValue(menu, Scenes.Add<Rotacion>(f.Name).transform);
		menu.engrane1.GetComponent<Rotacion>().velZ = 90;
		return menu;
	}

	[Fact]
	public void CarouselStepsOncePerPeriodAndPlayLoadsThatStage()
	{
		var menu = Carousel();
		Run(1);
		Press("botonNext");
		// Two presses one frame apart advance the state only once. ContEstado and the animator's
		// estado integer both read 1.
		Press("botonNext");
		Run(80);
		Assert.Equal(1, menu.ContEstado);
		Assert.Equal(1, menu.anim.GetInteger("estado"));
		// A left drag held for 75 frames is expected to advance exactly one step, from 1 to 2.
		Run(75, () => Engine.Touch(TouchPhase.Moved, new Vector2(600, 300), new Vector2(-20, 0)));
		Assert.Equal(2, menu.ContEstado);
		Press("botonPlay");
		Assert.Equal("EtapaBossIntro1", LOADSCREEN.cargarEtapa);
	}

	[Fact]
	public void CarouselStaysWithinZeroToSixAndGearsTurnOnlyWhileMoving()
	{
		var menu = Carousel();
		Run(1);
		// Back at state 0 leaves the state at 0.
		Press("botonBack");
		Run(80);
		Assert.Equal(0, menu.ContEstado);
		// Eight forward steps from 0 stop at 6, the upper end.
		for (int i = 0; i < 8; i++) { Press("botonNext"); Run(80); }
		Assert.Equal(6, menu.ContEstado);
		var gear = menu.engrane1;
		Run(5);
		Assert.Equal(0, gear.rotation.eulerAngles.z);
		// Forcing the moving flag shows the closed next button and turns the gear more than 10
		// degrees in 10 frames, where it stayed at 0 while idle.
		menu.enMOvimiento = true;
		Run(1);
		Assert.NotNull(Drawn("botonNextCerrado"));
		Run(10);
		Assert.True(gear.rotation.eulerAngles.z > 10);
	}

	// Scroll menus (MovimientoMenu, movimientoMenuZombies).
	[Fact]
	public void DragSetsSpeedThatEasesAndTheNumberFollows()
	{
		var scroll = Scenes.Add<movimientoMenuZombies>("Scroll");
		scroll.guiNum = Scenes.Add<GUIText>("Numero");
		// A drag of -100 moves the scroller to x = 8 in one frame. The speed then eases, reading
		// between -3.99 and -3.97 three frames later.
		Run(1, () => Engine.Touch(TouchPhase.Moved, new Vector2(600, 300), new Vector2(-100, 0)));
		Assert.Equal(8, scroll.transform.position.x, 3);
		Run(3);
		Assert.Equal("2", scroll.guiNum.text);
		Assert.InRange(scroll.velocidad, -3.99f, -3.97f);
		Run(2000);
		Assert.Equal(0, scroll.velocidad);
		// After the speed settles at 0, the scroller is held at 260 with the number showing 27.
		Assert.Equal(260, scroll.transform.position.x);
		Assert.Equal("27", scroll.guiNum.text);
		// A position of -5 is pulled back to 0 on the next frame.
		scroll.transform.position = new Vector3(-5, 0, 0);
		Run(1);
		Assert.Equal(0, scroll.transform.position.x);
		// Lowering minPos keeps the lower limit from stopping the rightward drag checked next.
		scroll.minPos = -10000;
		DragRightComesToRest(scroll, () => scroll.velocidad);
	}

	// A fast drag to the right eases to a speed of 0 and the scroller stands still.
	static void DragRightComesToRest(MonoBehaviour scroll, System.Func<float> speed)
	{
		// Starts at 150, drags right by 150.3 and lets the speed ease to 0. Ten more frames must
		// leave x unchanged. The speed is read through a delegate so both scroller types can share
		// this check.
		scroll.transform.position = new Vector3(150, 0, 0);
		Swipe(150.3f);
		Run(2000);
		Assert.Equal(0, speed());
		float x = scroll.transform.position.x;
		Run(10);
		Assert.Equal(x, scroll.transform.position.x);
	}

	[Fact]
	public void MenuPlayButtonFollowsThePosition()
	{
		var menu = Scenes.Art(Scenes.Add<MovimientoMenu>("Scroll", new Vector3(500, 0, 0)));
		menu.guiNum = Scenes.Add<GUIText>("Numero");
		menu.rect = new Rect(0.4f, 0.4f, 0.2f, 0.2f);
		Run(1);
		// A start at 500 is clamped to 260 after one frame.
		Assert.Equal(260, menu.transform.position.x);
		menu.minPos = -10000;
		DragRightComesToRest(menu, () => menu.velocidad);
		menu.transform.position = new Vector3(20, 0, 0);
		Run(2);
		Assert.Null(Drawn("botonPlay"));
		// At position 20 the play button is missing until 10001 is stored as the distance
		// travelled. The label then reads 10000 KMS and the button appears.
		PlayerPrefs.SetInt("cantCaminoRecorrido", 10001);
		Run(1);
		Assert.Equal("10000 KMS", menu.guiNum.text);
		Assert.NotNull(Drawn("botonPlay"));
		menu.transform.position = new Vector3(10, 0, 0);
		Run(1);
		// Pressed at position 10, play sends the loading screen to Etapa1-1.
		Press("botonPlay");
		Assert.Equal("Etapa1-1", LOADSCREEN.cargarEtapa);
	}

	// Zombie unlock shop (DesbloqueosZombies).
	[Fact]
	public void ShopBuysALockedZombieWithOneDnaAndRejectsWithoutDna()
	{
		PlayerPrefs.SetInt("cantADN", 1);
		PlayerPrefs.SetInt("Zombie2", 1);
		var scroll = Scenes.Add<movimientoMenuZombies>("Scroll");
		scroll.guiNum = Scenes.Add<GUIText>("Numero");
		var shop = Add<DesbloqueosZombies>("Shop");
		shop.gameObject.AddComponent<AudioSource>();
		shop.rect = new Rect(0.4f, 0.6f, 0.1f, 0.1f);
		shop.rect2 = new Rect(0, 0.8f, 0.1f, 0.1f);
		shop.numeroGUI = scroll.guiNum;
		shop.cantidadAdnGui = Scenes.Add<GUIText>("Adn");
		shop.cantidadAdnSombraGui = Scenes.Add<GUIText>("AdnSombra");
		// The arrays hold 41 slots so that zombies can be indexed 1 to 40. Slot 0 stays empty.
		shop.zombiesDesbloqueados = new int[41];
		shop.zombies = new Transform[41];
		for (int i = 1; i <= 40; i++) shop.zombies[i] = Scenes.Add<SpriteRenderer>("Zombie" + i).transform;
		Run(2);
		// Zombie2, unlocked in PlayerPrefs, is drawn white, and the locked Zombie1 black.
		Assert.Equal(Color.white, shop.zombies[2].GetComponent<SpriteRenderer>().color);
		Assert.Equal(Color.black, shop.zombies[1].GetComponent<SpriteRenderer>().color);
		// Buying with one DNA stores Zombie1 as unlocked, leaves 0 DNA and plays the purchase
		// sound. From the next frame the zombie is white and the buy button is gone.
		Press("btnDesbloqueo");
		Assert.Equal(1, PlayerPrefs.GetInt("Zombie1"));
		Assert.Equal(0, PlayerPrefs.GetInt("cantADN"));
		Assert.Equal("sonidoCompra", shop.audio.played.Last().name);
		Run(1);
		Assert.Equal(Color.white, shop.zombies[1].GetComponent<SpriteRenderer>().color);
		Assert.Null(Drawn("btnDesbloqueo"));
		// Scrolling to 20 selects the zombie stored as Zombie3. With no DNA left, the buy plays
		// the reject sound and saves nothing.
		scroll.transform.position = new Vector3(20, 0, 0);
		Run(2);
		Press("btnDesbloqueo");
		Assert.Equal("sonidoRechazo", shop.audio.played.Last().name);
		Assert.Equal(0, PlayerPrefs.GetInt("Zombie3"));
		Assert.Equal(0, shop.cantidadAdn);
		Press("btnBack");
		Run(1);
		Assert.Equal("MenuSeleccion Etapas", LOADSCREEN.cargarEtapa);
		Assert.Equal("LoadScreen", Application.loadedLevelName);
	}

	// Four-button animated menus (menu_principal, GUI_Main_menu_animada).
	[Fact]
	public void PressedButtonGrowsForAMomentAndPlayLoadsStageSelection()
	{
		// At 800 by 600 the play rect is (40, 150, 120, 400). A press grows it by 5 on every side,
		// and the level loads between 10 and 20 frames later.
		Screen.SetResolution(800, 600, true);
		var menu = Add<menu_principal>("Menu");
		Run(1);
		Assert.Equal(new Rect(40, 150, 120, 400), menu.play_1);
		Assert.Equal(640, menu.credits_1.x);
		Press("play");
		Assert.Equal(new Rect(35, 145, 130, 410), menu.play_1);
		Run(10);
		Assert.Equal("", Application.loadedLevelName);
		Run(10);
		Assert.Equal("select_stage", Application.loadedLevelName);

		var animated = Add<GUI_Main_menu_animada>("Animada");
		Run(1);
		// On the animated menu the achievement button grows in the same way and is back to its
		// size 20 frames later. It sets the achievements flag and loads no level.
		Press("achievement");
		Assert.Equal(new Rect(235, 145, 130, 410), animated.achievement_1);
		Run(20);
		Assert.Equal(new Rect(240, 150, 120, 400), animated.achievement_1);
		Assert.True(animated.animacion_menu_logros);
		Assert.Equal("select_stage", Application.loadedLevelName);
	}

	// Stage list and back buttons (Stage_selection, retroceder).
	[Fact]
	public void StageListLoadsEachStageAndBackButtonsLoadTheirLevels()
	{
		Add<Stage_selection>("Stages");
		Run(1);
		var buttons = Engine.Drawn.Where(c => c.kind == "Button").ToArray();
		// Ten stage buttons named stage_1 to stage_10 come first, then the back button. Clicking
		// the tenth loads stage_10.
		Assert.Equal(11, buttons.Length);
		Assert.Equal(Enumerable.Range(1, 10).Select(i => "stage_" + i), buttons.Take(10).Select(b => b.style));
		Click(buttons[9].rect.x + 5, buttons[9].rect.y + 5);
		Run(1);
		Assert.Equal("stage_10", Application.loadedLevelName);
		Add<Stage_selection>("Stages");
		Run(1);
		Press("Retroceder");
		Run(1);
		Assert.Equal("menu_principal", Application.loadedLevelName);
		Add<retroceder>("Back").nivel = "mundo1";
		Run(1);
		Press("boton_retro");
		Run(1);
		Assert.Equal("mundo1", Application.loadedLevelName);
	}

	// Sliding-panel menu (gui_2_cmd).
	[Fact]
	public void SlidingPanelsPlayTheirClipsLoadStagesAndScroll()
	{
		var menu = Add<gui_2_cmd>("Menu");
		menu.skingui = new GUISkin();
		menu.gameObject.AddComponent<Animation>();
		Run(1);
		Press("boton_Play");
		Assert.Equal("menu hacias etapa", Clip(menu));
		Press("boton_Logros");
		Assert.Equal("menu hacia logros", Clip(menu));
		// The test places the panel rects itself, moving the first group off screen and the
		// achievements group on, before reading where Logro 2 is drawn.
		menu.grupo_1.y = -Screen.height;
		menu.grupo_3.y = 0;
		Run(1);
		float x = Drawn("Logro 2").rect.x;
		Back();
		Assert.Equal("retroceder logros", Clip(menu));
		// A scroll offset of 100 moves Logro 2 left by exactly 100.
		menu.scrollPosition = new Vector2(100, 0);
		Run(1);
		Assert.Equal(x - 100, Drawn("Logro 2").rect.x);
		menu.grupo_3.y = -Screen.height;
		menu.grupo_2.y = 0;
		Run(1);
		Back();
		Assert.Equal("retroceder etapa", Clip(menu));
		// On the stage panel a click at (70, 150) is expected to load Etapa1-1.
		Click(70, 150);
		Run(1);
		Assert.Equal("Etapa1-1", Application.loadedLevelName);
	}

	static void Back()
	{
		// Single needs exactly one back button with y above 0, which is the one on the visible
		// panel; it throws if there are none or several.
		var back = Engine.Drawn.Single(c => c.style == "boton_retroceso" && c.rect.y > 0);
		Click(back.rect.x + 5, back.rect.y + 5);
	}

	// Static screens (achievement_menu, ah, ae).
	[Fact]
	public void StaticScreensDrawAtTheSizesTheirCommentsGive()
	{
		Screen.SetResolution(800, 600, true);
		PlayerPrefs.SetInt("logro_3_status", 1);
		Add<achievement_menu>("Logros");
		Run(1);
		var tiles = Engine.Drawn.ToArray();
		// At 800 by 600 the first five tiles make one row, and the sixth starts a second row at y
		// = 264. Tile 3 is drawn as completed because its status key is set, and tile 10 as
		// blocked.
		Assert.Equal(new[] { 40f, 194, 348, 502, 657 }, tiles.Take(5).Select(t => t.rect.x));
		Assert.Equal(new Rect(40, 264, 100, 120), tiles[5].rect);
		Assert.Equal("logro_10_image_block", tiles[9].texture);
		Assert.Equal("logro_3_image_completed", tiles[2].texture);
		Screen.SetResolution(1200, 720, true);
		Run(1);
		// Positions follow screen width: x = 40 of 800 becomes 60 of 1200, and width 100 becomes
		// 150.
		Assert.Equal(new Rect(60, 144, 150, 144), Engine.Drawn[0].rect);

		Object.Destroy(GameObject.Find("Logros"));
		Add<ah>("Fin");
		Add<ae>("Zombie").Deph_zb = 2;
		Run(2);
		// At 1200 by 720 the success box is (200, 120, 400, 480), with three buttons in the order
		// Volver, Menu, Avanzar. The zombie image fills the screen.
		Assert.Equal(new Rect(200, 120, 400, 480), Drawn("Level Successful").rect);
		Assert.Equal(new[] { "Volver", "Menu", "Avanzar" }, Engine.Drawn.Where(c => c.kind == "Button").Select(c => c.text));
		Assert.Equal(new Rect(0, 0, 1200, 720), Drawn("Zombie").rect);
	}

	// Loading screens, splash, credits and intros.
	[Fact]
	public void LoadingArtFollowsTheTargetAndTheTargetLoads()
	{
		LOADSCREEN.cargarEtapa = "EtapaBoss2";
		Load("LoadScreen");
		// The boss stage gets the boss2 image, and the stage itself loads one frame later.
		Assert.Equal("boss2", Engine.Drawn.Single().texture);
		Run(1);
		Assert.Equal("EtapaBoss2", Application.loadedLevelName);
		LOADSCREEN.cargarEtapa = "Etapa1-3";
		Load("LoadScreen");
		// Other stages get one of the screenCarga images, so only the prefix is checked.
		Assert.StartsWith("screenCarga", Engine.Drawn.Single().texture);

		Run(1);
		Scenes.Add<LOADING>("Loading").nivelACargar = "Title";
		// With Etapa1-3 loaded, the LOADING component waits more than 140 frames and loads its
		// level within 20 more.
		Run(140);
		Assert.Equal("Etapa1-3", Application.loadedLevelName);
		Run(20);
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void SplashCreditsAndIntrosActWhenTheirTimesCome()
	{
		Scenes.Add<SplashInicioMenu>("Splash");
		// The splash does nothing for 140 frames. By 160 it has logged an OpenURL call and loaded
		// the stage menu.
		Run(140);
		Assert.Equal("", Application.loadedLevelName);
		Run(20);
		Assert.Contains(Engine.log, l => l.StartsWith("OpenURL"));
		Assert.Equal("MenuSeleccion Etapas", Application.loadedLevelName);

		Scenes.Add<creditos>("Creditos");
		Run(1510);
		// Compared without case, because the credits load a level name with a lower-case first
		// letter.
		Assert.Equal("menuSeleccion Etapas", Application.loadedLevelName, ignoreCase: true);

		var intro = Add<BossIntro>("Intro");
		intro.gameObject.AddComponent<AudioSource>();
		var music = Add<IntroMusica>("Musica");
		music.gameObject.AddComponent<AudioSource>();
		// With tiempo 2 the music plays once within the next 122 frames.
		music.tiempo = 2;
		Add<CamIntroEtapa1>("Cam").gameObject.AddComponent<Animation>();
		Run(2);
		Assert.Equal("CamaraEtapa1Intro", Clip(GameObject.Find("Cam").transform));
		Run(120);
		Assert.Equal(new[] { "Musica" }, music.audio.played.Select(c => c.name));
		Run(300);
		Assert.Equal(new[] { "sonido1" }, intro.audio.played.Select(c => c.name));
		Run(180);
		// The boss intro plays its five sounds in this order over about 480 frames. About 170
		// frames later it sets and loads EtapaBoss1.
		Assert.Equal(new[] { "sonido1", "sonido2", "sonido1", "sonido3", "sonido4" }, intro.audio.played.Select(c => c.name));
		Run(170);
		Assert.Equal("EtapaBoss1", LOADSCREEN.cargarEtapa);
		Assert.Equal("EtapaBoss1", Application.loadedLevelName);

		var intro2 = Add<BossIntro2>("Intro2");
		intro2.gameObject.AddComponent<AudioSource>();
		// The second intro plays sonido1 within 560 frames and sets EtapaBoss2 within 200 more.
		Run(560);
		Assert.Equal(new[] { "sonido1" }, intro2.audio.played.Select(c => c.name));
		Run(200);
		Assert.Equal("EtapaBoss2", LOADSCREEN.cargarEtapa);
	}
}
