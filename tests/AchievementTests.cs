/*
 * Checks that LOGROS turns PlayerPrefs counters into unlocked achievements. Each test seeds
 * PlayerPrefs, builds LOGROS with a popup for one language, advances frames with Run, then reads
 * the popup's two texts and the saved ID and cantADN values. Achievements reached together are
 * expected to unlock one at a time, in order, within successive 50-frame spans.
 */
using UnityEngine;
using Xunit;

/// <summary>LOGROS queues what PlayerPrefs reached; LogroDesbloqueado shows one popup.</summary>
public class AchievementTests : Game
{
	static void Logros(string idioma) { Scenes.Add<LOGROS>("LOGROS").logroGUI = Scenes.Popup(idioma).transform; }

	static string[] Texts()
	{
		// The main text and its shadow copy are read together, and every assertion expects them to
		// match.
		var popup = GameObject.Find("LogroGUI").GetComponent<LogroDesbloqueado>();
		return new[] { popup.texto.text, popup.textoSombra.text };
	}

	[Fact]
	public void ReachedAchievementShowsItsPopupSavesItsIdAndGivesOneDna()
	{
		// With 19 plays stored, the expected unlock is the twenty-plays achievement, saved under
		// ID5.
		PlayerPrefs.SetInt("cantidadVecesJugadas", 19);
		Logros("ES");
		Run(75);
		Assert.Equal(new[] { "¡ya son VEINTE veces jugando!", "¡ya son VEINTE veces jugando!" }, Texts());
		Assert.Equal(1, PlayerPrefs.GetInt("ID5"));
		Assert.Equal(1, PlayerPrefs.GetInt("cantADN"));
	}

	[Fact]
	public void EnglishPopupShowsTheEnglishText()
	{
		PlayerPrefs.SetInt("cantidadVecesJugadas", 19);
		Logros("EN");
		Run(75);
		Assert.Equal(new[] { "that's TWENTY times playing!", "that's TWENTY times playing!" }, Texts());
		Assert.Equal(1, PlayerPrefs.GetInt("ID5"));
	}

	[Fact]
	public void SeveralReachedTogetherAppearOneIntervalApartOnceEach()
	{
		PlayerPrefs.SetInt("primeraVezIman", 1);
		PlayerPrefs.SetInt("primeraVezFuego", 1);
		Logros("ES");
		Run(75);
		Assert.Equal(1, PlayerPrefs.GetInt("ID1"));
		Assert.Equal(0, PlayerPrefs.GetInt("ID9"));
		Run(50);
		Assert.Equal(1, PlayerPrefs.GetInt("ID9"));
		Assert.Equal(0, PlayerPrefs.GetInt("ID10"));
		Run(50);
		Assert.Equal(1, PlayerPrefs.GetInt("ID10"));
		// After the third popup, each of the three unlocks has added one to cantADN, and
		// primeraVezFuego is expected to have gone from 1 to 2.
		Run(100);
		Assert.Equal(3, PlayerPrefs.GetInt("cantADN"));
		Assert.Equal(2, PlayerPrefs.GetInt("primeraVezFuego"));
	}
}
