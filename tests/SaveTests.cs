/*
 * Checks what survives a restart on the same device: money, levels, bonuses and the last-access
 * time written by the cloud save once "wait 31" passes its 30-second interval. It also checks the
 * tutorial and the welcome-back screen a returning player sees. Logging in again with Play.Login
 * resets all statics, so every value asserted afterwards comes from the loaded save.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

public class SaveTests
{
	[Fact]
	public void TheCloudSaveEvery30SecondsRestoresMoneyLevelsAndPowerUpsInAnotherCulture()
	{
		string device = Play.NewDevice();
		Play.Login(device, "it-IT");
		Soldi.soldi = 1000.5;
		Play.Run("tap Giocatore2 LevelUp", "tap PowerUp1 CompraPotenziamento", "wait 31");
		double soldi = Soldi.soldi;

		Play.Login(device, "en-US");

		Assert.Contains("(existing account)", Play.log.ToString());
		// 1000.5 less 60 for activating athlete 2 and 100 for power-up 1 leaves 840.5, and the
		// restored balance cannot exceed what it was before the restart.
		Assert.InRange(Soldi.soldi, 840, soldi);
		Assert.Equal(DateTime.Now, SaveGameManager.dataultimoaccesso, TimeSpan.FromMinutes(1));
		Assert.Equal(1, AtletaData.objectList["2"].LivelloAtleta);
		Assert.Equal(3, AtletaData.objectList["1"].AtletaBonusPowerUp);
		Assert.Equal(3, PowerUpData.objectList["1"].BonusPowerUp);
		Assert.Equal(3, PowerUpData.objectList["1"].PotenzaPowerUp);
	}

	[Fact]
	public void ATrophyBonusPastAThousandMillionIsRestored()
	{
		string device = Play.NewDevice();
		Play.Login(device);
		Soldi.soldi = 1e40;
		Play.Run("tap Soldi CambiaMoltiplicatoreAcquisti", "tap Soldi CambiaMoltiplicatoreAcquisti");
		Play.Run(Enumerable.Repeat("tap Giocatore1 LevelUp", 12).ToArray());
		Play.Run("wait 31");

		Play.Login(device);

		Assert.Equal(1201, AtletaData.objectList["1"].LivelloAtleta);
		// Twelve hundred-level taps from level 1 reach 1201, and the bonus is 64 × 81 × 4^9 =
		// 1,358,954,496, past a thousand million.
		Assert.Equal(2 * 2 * 2 * 2 * 2 * 2 * 3 * 3 * 3 * 3 * MathF.Pow(4, 9), AtletaData.objectList["1"].AtletaBonusTrofeo);
	}

	[Fact]
	public void TheCostCutOfPowerUp14HalvesThePriceAfterARestart()
	{
		string device = Play.NewDevice();
		Play.Login(device);
		Soldi.soldi = 3000;
		Play.Run("tap PowerUp14 CompraPotenziamento", "wait 31");

		Play.Login(device);

		CalciatoreHandler atleta = Play.Get<CalciatoreHandler>("Giocatore1");
		Assert.Equal(2, atleta.BonusRiduzioneCosto);
		// The level-one price of athlete 1, 4 × 1.07 = 4.28, is halved to 2.14 by a cost-cut bonus
		// of 2.
		Assert.Equal(4 * 1.07 / 2, atleta.CostoAtletaTasto, 4);
	}

	[Fact]
	public void ANewPlayerSeesTheTutorialAndNoSquadUntilItIsClosed()
	{
		Play.Login(Play.NewDevice());

		Assert.Contains("BoxTutorial\n", Play.Run("show GestioneTutorial"));
		Assert.Contains("_Grid [hidden]", Play.Run("show GiocoHandler"));

		Play.Run("tap GestioneTutorial ChiudiTutorial");

		Assert.Contains("BoxTutorial [hidden]", Play.Run("show GestioneTutorial"));
		Assert.Contains("_Grid\n", Play.Run("show GiocoHandler"));
	}

	[Fact]
	public void AReturningPlayerCollectsTheMoneyEarnedWhileAway()
	{
		string device = Play.NewDevice();
		Play.Login(device);
		Play.Run("tap GestioneTutorial ChiudiTutorial", "wait 31");
		// The access time is written in the invariant culture, five minutes back.
		Play.EditSave("dataultimoaccesso", DateTime.Now.AddMinutes(-5).ToString(CultureInfo.InvariantCulture));

		Play.Login(device);
		string screen = Play.Run("show GestoreWelcomeBack", "show GiocoHandler");
		double soldi = Soldi.soldi;

		Assert.Contains("TestoSoldiGuadagnati \"$30", screen);
		Assert.Contains("_Grid [hidden]", screen);
		Assert.False(GestioneTutorial.PrimoAccesso);
		Play.Run("tap GestoreWelcomeBack Riscuoti");
		// Five minutes away at about one a second gives 300, the amount the welcome-back text
		// starts with, paid only on Riscuoti.
		Assert.InRange(Soldi.soldi - soldi, 300, 302);
		Assert.Contains("_Grid\n", Play.Run("show GiocoHandler"));
	}

	[Fact]
	public void TheSavedRatePerSecondStaysTheSameOverThreeStarts()
	{
		string device = Play.NewDevice();
		Play.Login(device);
		Soldi.soldi = 100;
		Play.Run("tap Giocatore2 LevelUp", "wait 31");
		// The saved rate must read 21 again after each later start, not drift with every reload.
		Assert.Equal("21", Play.Save()["guadagnosec"]);

		for (int start = 2; start <= 3; start++)
		{
			Play.Login(device);
			Play.Run("wait 11");
			Assert.Equal("21", Play.Save()["guadagnosec"]);
		}
	}
}
