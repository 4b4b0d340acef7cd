/*
 * Drives the title menu's estado state machine with touches, clicks and buttons, and checks the
 * selected world and the name handed to LOADSCREEN. A world or stage opens only when its
 * PlayerPrefs key is 1. With a value of 2, the _Block button is drawn and pressing it changes
 * nothing. A choice is made by setting LOADSCREEN.cargarEtapa, and the LoadScreen scene is current
 * after the next frame.
 */
using UnityEngine;
using Xunit;

/// <summary>The title menu (MainMenu_Interfaz) with LOADSCREEN, as the example wires them.</summary>
public class TitleMenuTests : Game
{
	static MainMenu_Interfaz Menu() { return GameObject.Find("Menu").GetComponent<MainMenu_Interfaz>(); }

	[Fact]
	public void TouchLeavesTitleAndStageOneOneLoadsThroughLoadScreen()
	{
		Load(Scenes.Title);
		Run(1, () => Engine.Touch(TouchPhase.Began, new Vector2(640, 360), Vector2.zero));
		Assert.Equal("transicionAB", GameObject.Find("Main Camera").GetComponent<Animation>().lastPlayed);
		Run(60, Finger);
		Assert.Equal("SelectWorld", Menu().estado);
		// A click at three quarters of the width and a fifth of the height, followed by 60 frames,
		// brings the menu to SelectStage.
		Run(1, () => { Finger(); Engine.Click(Screen.width * 0.75f, Screen.height * 0.2f); });
		Run(60, Finger);
		Assert.Equal("SelectStage", Menu().estado);
		Run(1, () => { Finger(); Engine.Click(Screen.width * 0.19f, Screen.height * 0.59f); });
		Assert.Equal("Etapa1-1", LOADSCREEN.cargarEtapa);
		Run(1);
		Assert.Equal("LoadScreen", Application.loadedLevelName);
		Run(1);
		Assert.Equal("Etapa1-1", Application.loadedLevelName);
	}

	[Fact]
	public void WorldsAndStagesAreLockedUnlessTheirKeyIsOne()
	{
		Load(Scenes.Title);
		Menu().estado = "SelectWorld";
		PlayerPrefs.SetInt("mundo2", 2);
		Run(1, Finger);
		Assert.NotNull(Drawn("boton_Mundo2_Block"));
		Assert.NotNull(Drawn("boton_Mundo3_Block"));
		Press("boton_Mundo2_Block", Finger);
		Assert.Equal("SelectWorld", Menu().estado);
		PlayerPrefs.SetInt("mundo2", 1);
		Run(1, Finger);
		Press("boton_Mundo2", Finger);
		Assert.Equal(2, Menu().mundoSeleccionado);

		Menu().estado = "SelectStage";
		PlayerPrefs.SetInt("Etapa2-3", 1);
		Run(1, Finger);
		Assert.NotNull(Drawn("boton_Play_2_3"));
		Assert.NotNull(Drawn("boton_Play_2_1_Block"));
		Press("boton_Play_2_1_Block", Finger);
		// Pressing a locked stage button leaves the Title scene loaded.
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void WorldTwoTenthButtonOpensWorldTwoBossIntro()
	{
		Load(Scenes.Title);
		// Keys for stages 2-1 through 2-9 and EtapaBossIntro2 are all set to 1, so world 2's tenth
		// button is drawn unlocked and leads to the boss intro.
		for (int i = 1; i <= 9; i++) PlayerPrefs.SetInt("Etapa2-" + i, 1);
		PlayerPrefs.SetInt("EtapaBossIntro2", 1);
		Menu().estado = "SelectStage";
		Menu().mundoSeleccionado = 2;
		Run(1, Finger);
		Press("boton_Play_2_10", Finger);
		Assert.Equal("EtapaBossIntro2", LOADSCREEN.cargarEtapa);
		Run(1);
		Assert.Equal("LoadScreen", Application.loadedLevelName);
	}

	[Fact]
	public void WithNoInputEachScreenStaysAndABackPressRightAfterArrivingIsKept()
	{
		Load(Scenes.Title);
		foreach (var screen in new[] { "SelectStage", "SelectWorld", "TapScreen" })
		{
			Menu().estado = screen;
			Run(3);
			Assert.Equal(screen, Menu().estado);
		}
		Assert.Empty(Engine.errors);
		Run(1, () => Engine.Button("Fire1"));
		// Waits at most 100 frames for Fire1 to reach SelectWorld. A Fire2 press on the very next
		// frame must still bring the menu back to TapScreen.
		for (int i = 0; i < 100 && Menu().estado != "SelectWorld"; i++) Run(1);
		Run(1, () => Engine.Button("Fire2"));
		Run(60);
		Assert.Equal("TapScreen", Menu().estado);
	}

	[Fact]
	public void Fire2GoesBackAndPlaySendsSelectStage()
	{
		Load(Scenes.Title);
		Menu().estado = "SelectStage";
		Run(1, () => Engine.Button("Fire2"));
		Assert.Equal("transicionCB", Menu().estado);
		// Going back from SelectStage leaves Etapa1-1 at 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Etapa1-1"));
		Menu().boton_play();
		Run(1);
		// boton_play hands LOADSCREEN the literal "select stage" rather than a stage name.
		Assert.Equal("select stage", LOADSCREEN.cargarEtapa);
		Assert.Equal("LoadScreen", Application.loadedLevelName);
	}
}
