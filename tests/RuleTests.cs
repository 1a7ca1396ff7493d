/*
 * Checks two rules the jobs rest on: the letter bonus and texts chosen by the UI culture. The
 * bonus pays 100 coins only once five letters are collected, and the letter count then goes back
 * to zero. Texts follow the UI culture, which must be set before Restart so the menus are built
 * with it.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on.
/// </summary>
public class RuleTests : GameTest {

	[Fact]
	public void FourLettersPayNothingAndFivePayOnce() {

		// Four letters collected before play light slots 0 to 3 only, and that game pays nothing.
		// The next game, with a two-second hold, pays 100 and resets the count to 0. The third
		// game, with no letters, shows no bonus banner and pays nothing more.
		for (int i = 0; i < 4; i++) {

			WordBonusManager.Instance.CollectLetter();
		}
		Press(Menu.PressMenuButtonPlay);
		Assert.True(Menu.wordBonus.letters[3].activeSelf && !Menu.wordBonus.letters[4].activeSelf);
		Press(Menu.PressGameEndGame);
		Assert.True(Menu.panelGameOverBannerBonusCoinsOff.activeSelf);
		Assert.Equal("0", Menu.panelCommonCoinTotal.text);

		Press(Menu.PressGameOverButtonRetry);
		PlayerLoop.Run(0.2f);
		Press(Menu.PressMenuButtonPlay);
		Hold(2.0f);
		Press(Menu.PressGameEndGame);
		Assert.Equal("100", Menu.panelCommonCoinTotal.text);
		Assert.Equal(0, WordBonusManager.Instance.collectedLettersCount);

		Press(Menu.PressGameOverButtonRetry);
		PlayerLoop.Run(0.2f);
		Press(Menu.PressMenuButtonPlay);
		Press(Menu.PressGameEndGame);
		Assert.False(Menu.panelGameOverBannerBonus.activeSelf);
		Assert.Equal("100", Menu.panelCommonCoinTotal.text);
	}

	[Fact]
	public void FrenchTextsUnderAFrenchUICulture() {

		// Restart builds the menus again under the French culture. The share text checked after
		// the game-over is French as well.
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		Restart();
		Assert.Equal("MEILLEUR SCORE : 0", Menu.panelMenuBestScoreText.text);
		Assert.Equal("PARTIES JOUEES : 0", Menu.panelMenuPlayCountText.text);

		Press(Menu.PressMenuButtonPlay);
		Assert.Equal("RECORD 0", Menu.panelGameBestScore.text);
		Press(Menu.PressGameEndGame);
		Press(Menu.PressGameOverButtonShare);
		Assert.Contains("Je viens de faire 0 points", output.ToString());
	}
}
