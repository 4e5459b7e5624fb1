/*
 * Plays the game through Play's text commands: a tap of a method on a named object, a wait, or a
 * show of an object's texts. Each test starts from a fresh login on a new temporary device. The
 * tests then check the statics in Soldi and the data tables against numbers traced from prices and
 * bonuses. Prezzi gives the summed price of a run of levels, which the buy-multiplier tests
 * compare with the money charged and the price shown.
 */
using System;
using System.Linq;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// Adds costoBase times coefficente to the power of each level from livello through livello +
	/// quanti - 1; Prezzi(1, 10, 4, 1.07f) sums 4·1.07^1 up to 4·1.07^10.
	/// </summary>
	static double Prezzi(int livello, int quanti, double costoBase, float coefficente)
	{
		return Enumerable.Range(livello, quanti).Sum(l => costoBase * Math.Pow(coefficente, l));
	}

	/// <summary>
	/// Play.Get finds the row with GameObject.Find, which matches only objects active in the
	/// hierarchy.
	/// </summary>
	static CalciatoreHandler Atleta(int id)
	{
		return Play.Get<CalciatoreHandler>("Giocatore" + id);
	}

	[Fact]
	public void AnActiveAthletePaysOnItsTimer()
	{
		Play.Login(Play.NewDevice());
		double prima = Soldi.soldi;

		string screen = Play.Run("wait 10", "show Soldi");

		Assert.InRange(Soldi.soldi - prima, 9, 11);
		// A show line such as Soldi "$123" splits on '$' and '"' into "Soldi ", "", "123", "", so
		// index 2 is the shown amount; it may lag the live value, hence the range.
		Assert.InRange(double.Parse(screen.Split('$', '"')[2]), prima + 9, Soldi.soldi);
		// On a new device nothing has been spent yet, so the total earned equals the balance.
		Assert.Equal(Soldi.soldi, Soldi.soldiguadagnatiTot);
	}

	[Fact]
	public void ThePayoutLabelCountsTheDigitsBeforeTheDecimalCommaOfItsDevice()
	{
		Play.Login(Play.NewDevice(), "it-IT");
		Soldi.numeroBonusTifosi = 5;
		Soldi.numeroTifosiAttivato = 1;

		// The it-IT culture formats with a decimal comma, so the label reads $1,05 and not $1.05.
		Assert.Contains("TestoGuadagno \"$1,05 \"", Play.Run("tap GestioneTutorial ChiudiTutorial", "show Giocatore1"));
	}

	[Fact]
	public void LevelUpActivatesAnAthleteOnlyWithEnoughMoney()
	{
		Play.Login(Play.NewDevice());

		Play.Run("tap Giocatore2 LevelUp");
		Assert.Equal(0, AtletaData.objectList["2"].LivelloAtleta);

		Soldi.soldi = 100;
		Play.Run("tap Giocatore2 LevelUp");
		Assert.Equal(1, AtletaData.objectList["2"].LivelloAtleta);
		// Activation costs 60, the base price athlete 2 also has in Prezzi further down: 100 - 60
		// = 40.
		Assert.Equal(40, Soldi.soldi, 3);
	}

	[Fact]
	public void TheBuyMultiplierStepsAndBuysTenOrAHundredLevelsForTheirSummedPrice()
	{
		Play.Login(Play.NewDevice());

		// One tap switches purchases to ten levels, taking athlete 1 from level 1 to 11 for the
		// summed price of levels 1 to 10.
		Play.Run("tap Soldi CambiaMoltiplicatoreAcquisti");
		Soldi.soldi = 1e6;
		Atleta(1).LevelUp();
		Assert.Equal(11, AtletaData.objectList["1"].LivelloAtleta);
		Assert.Equal(1e6 - Prezzi(1, 10, 4, 1.07f), Soldi.soldi, 0.01);

		Play.Run("tap Soldi CambiaMoltiplicatoreAcquisti");
		// The second tap switches to a hundred levels, so the button shows the price of levels 11
		// to 110, within 0.1%.
		Assert.Equal(Prezzi(11, 100, 4, 1.07f), Atleta(1).CostoAtletaTasto, 1e-3 * Atleta(1).CostoAtletaTasto);
		Play.Run("tap Soldi CambiaMoltiplicatoreAcquisti");
		// The third tap wraps back to single levels.
		Assert.Equal(1, Soldi.MoltiplicatoreAcquistiAbilitato);
	}

	[Fact]
	public void AnAthleteKeepsBuyingAHundredLevelsPastSeveralHundred()
	{
		Play.Login(Play.NewDevice());
		Soldi.soldi = 1e100;
		Play.Run("tap Soldi CambiaMoltiplicatoreAcquisti", "tap Soldi CambiaMoltiplicatoreAcquisti");

		Play.Run(Enumerable.Repeat("tap Giocatore2 LevelUp", 8).ToArray());

		// The first tap only activates athlete 2 from level 0 to 1, and each of the other seven
		// adds a hundred: 1 + 7 × 100 = 701.
		Assert.Equal(701, AtletaData.objectList["2"].LivelloAtleta);
		Assert.Equal(Prezzi(701, 100, 60, 1.15f), Atleta(2).CostoAtletaTasto, 1e-3 * Atleta(2).CostoAtletaTasto);
	}

	[Fact]
	public void ReachingATrophyLimitMultipliesThePayoutAndShowsTheNotice()
	{
		Play.Login(Play.NewDevice());
		Soldi.soldi = 1e6;
		// The taps take athlete 1 from level 1 to 11 and 21 at ten levels a tap, then switch
		// through a hundred back to single levels.
		Play.Run("tap Soldi CambiaMoltiplicatoreAcquisti", "tap Giocatore1 LevelUp", "tap Giocatore1 LevelUp", "tap Soldi CambiaMoltiplicatoreAcquisti", "tap Soldi CambiaMoltiplicatoreAcquisti");
		Play.Run("tap Giocatore1 LevelUp", "tap Giocatore1 LevelUp", "tap Giocatore1 LevelUp");
		double paga = Atleta(1).GuadagnoAtletaXsec;

		// Three single taps leave the athlete at 24, so this tap reaches 25, the first trophy
		// limit, and the next limit shown is 50.
		string screen = Play.Run("tap Giocatore1 LevelUp", "show pnl_InfoHandler", "show Trofeo1", "show AudioManager");

		Assert.Equal(2, AtletaData.objectList["1"].AtletaBonusTrofeo);
		Assert.Equal(2, Atleta(1).BonusTempoTrofeo);
		Assert.True(Atleta(1).GuadagnoAtletaXsec > 3.9 * paga);
		Assert.Contains("lblTitle \"Trophy unlocked!\"", screen);
		Assert.Contains("lblText \"Speed X 2\"", screen);
		Assert.Contains("TestoLimiteLivello \"50\"", screen);
		Assert.Contains("Achivement playing", screen);
		Assert.Contains("pnl_InfoHandler [hidden]", Play.Run("wait 4", "show pnl_InfoHandler"));
	}

	[Fact]
	public void TrophyTierThreeRepeatsEveryStepUntilTierFour()
	{
		Play.Login(Play.NewDevice());
		Soldi.soldi = 1e12;
		Play.Run("tap Soldi CambiaMoltiplicatoreAcquisti", "tap Soldi CambiaMoltiplicatoreAcquisti", "tap Giocatore1 LevelUp");

		// One hundred-level tap from level 1 passes the limits 25, 50 and 100, each doubling the
		// bonus: 2 × 2 × 2 = 8.
		Assert.Equal(101, AtletaData.objectList["1"].LivelloAtleta);
		Assert.Equal(8, AtletaData.objectList["1"].AtletaBonusTrofeo);
		Assert.Equal(125, TrofeiData.objectList["1"].limiteTrofeo3);

		Play.Run("tap Giocatore1 LevelUp");

		// From level 101 to 201 the bonus grows by 2·2·2·3 = 24, from 8 to 192.
		Assert.Equal(8 * 2 * 2 * 2 * 3, AtletaData.objectList["1"].AtletaBonusTrofeo);
		Assert.Equal(200, TrofeiData.objectList["1"].limiteTrofeo3);
		Assert.Equal(250, TrofeiData.objectList["1"].limiteTrofeo4);
	}

	[Fact]
	public void PowerUpsCostMoneyAndRaiseTheirTargets()
	{
		Play.Login(Play.NewDevice());
		Soldi.soldi = 99;
		Play.Run("tap PowerUp1 CompraPotenziamento");
		// 99 is short of the 100 that power-up 1 costs, so nothing changes.
		Assert.Equal(1, AtletaData.objectList["1"].AtletaBonusPowerUp);

		Soldi.soldi = 1e5;
		Play.Run("tap PowerUp1 CompraPotenziamento", "tap PowerUp12 CompraPotenziamento", "tap PowerUp13 CompraPotenziamento");

		Assert.Equal(1e5 - 100 - 5000 - 10000, Soldi.soldi);
		Assert.Equal(3, AtletaData.objectList["1"].AtletaBonusPowerUp);
		Assert.Equal(3, Soldi.MoltiplicatoreTeam);
		Assert.Equal(5, Soldi.numeroBonusTifosi);
		Assert.Equal(3, PowerUpData.objectList["1"].PotenzaPowerUp);
		// Athlete 1 earns its power-up bonus times the team multiplier, 3 × 3 = 9 a second.
		Assert.Equal(3 * 3, Atleta(1).GuadagnoAtletaXsec, 6);
	}

	[Fact]
	public void FanBonusesAreBoughtWithTheActiveFansOfASave()
	{
		string device = Play.NewDevice();
		Play.Login(device);
		Play.EditSave("numerotifosiattivato", "650");
		// The second login loads the edited save with 650 active fans.
		Play.Login(device);

		Play.Run("tap Tifosi1 compraBonusTifosi", "tap Tifosi12 compraBonusTifosi", "tap Tifosi13 compraBonusTifosi");

		// The three fan bonuses together cost 600 of the 650 fans.
		Assert.Equal(50, Soldi.numeroTifosiAttivato);
		Assert.Equal(3, AtletaData.objectList["1"].AtletaBonusTifosi);
		Assert.Equal(3, Soldi.MoltiplicatoreTeam);
		Assert.Equal(0, Soldi.numeroBonusTifosi);
		Assert.Equal(3, TifosiData.objectList["1"].PotenzaCostoBonusTifosi);
	}

	[Fact]
	public void InAppBonusesAreBoughtWithGg()
	{
		Play.Login(Play.NewDevice());
		CompraHard.HardNumero = 30;

		Play.Run("tap InApp1 CompraBonusInApp", "tap InApp2 CompraBonusInApp");

		Assert.Equal(2, Soldi.MoltiplicatoreInApp);
		// The two bonuses cost 10 Gg together, leaving 20 of 30.
		Assert.Equal(20, CompraHard.HardNumero);
	}
}
