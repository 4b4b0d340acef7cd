/*
 * Tests for the stage-end component in stage 1-1. In the first test, a collider that is not the
 * player enters the goal trigger, and the end screen stays off and stage 1-2 stays locked. Moving
 * the player onto the goal sets stage 1-2's key to 1, switches to the end camera, plays the win
 * sound and draws the three end buttons. The second test checks where the replay and menu buttons
 * lead.
 */
using UnityEngine;
using Xunit;

/// <summary>The stage's end (FinalizarEtapa) in the example's stage 1-1.</summary>
public class StageEndTests : Game
{
	[Fact]
	public void PlayerReachingTheEndUnlocksNextStageAndNextLoadsIt()
	{
		Load("Etapa1-1");
		var end = GameObject.Find("Meta").GetComponent<FinalizarEtapa>();
		// A collider named Roca enters the trigger, and the asserts after one frame show that it
		// does not finish the stage.
		end.gameObject.SendMessage("OnTriggerEnter", Scenes.Add<Collider>("Roca"));
		Run(1);
		Assert.False(end.GUIFINAL);
		Assert.Equal(0, PlayerPrefs.GetInt("Etapa1-2"));

		Run(1, () => GameObject.Find("Player").transform.position = end.transform.position);
		Assert.Equal(1, PlayerPrefs.GetInt("Etapa1-2"));
		Assert.False(end.MainCamara.enabled);
		Assert.True(end.CamaraFinal.enabled);
		Assert.NotEmpty(end.quienTieneSonidoGanador1.GetComponent<AudioSource>().played);
		Run(1);
		Assert.NotNull(Drawn("boton_mismo_nivel"));
		Assert.NotNull(Drawn("boton_menu"));
		var next = Drawn("boton_avanzar");
		// The click lands 20 units inside the button rect's corner so that it falls within the
		// drawn button.
		Click(next.rect.x + 20, next.rect.y + 20);
		Assert.Equal("Etapa1-2", LOADSCREEN.cargarEtapa);
		Run(1);
		Assert.Equal("LoadScreen", Application.loadedLevelName);
	}

	[Fact]
	public void ReplayReloadsTheLevelAndMenuGoesToWorldOne()
	{
		Load("Etapa1-1");
		var end = GameObject.Find("Meta").GetComponent<FinalizarEtapa>();
		end.GUIFINAL = true;
		Run(1);
		Press("boton_mismo_nivel");
		Run(1);
		Assert.Equal("Etapa1-1", Application.loadedLevelName);
		// A new component instance shows that the scene really reloaded.
		Assert.NotSame(end, GameObject.Find("Meta").GetComponent<FinalizarEtapa>());
		GameObject.Find("Meta").GetComponent<FinalizarEtapa>().GUIFINAL = true;
		Run(1);
		var menu = Drawn("boton_menu");
		Click(menu.rect.x + 20, menu.rect.y + 20);
		Assert.Equal("mundo1", LOADSCREEN.cargarEtapa);
	}
}
