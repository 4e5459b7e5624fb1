/*
 * Covers the first start and the data the game loads: account creation and the first save, the
 * English text column, account info for a player with an email, calls refused before login, and
 * the zipped Base64 tables. Some tests use Play.Start alone, so they can set fields or make calls
 * before the login tap.
 */
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartCreatesTheAccountSavesAndShowsOneRowPerAthlete()
	{
		Play.Login(Play.NewDevice());

		string screen = Play.Run("show GiocoHandler");

		Assert.Contains("(new account)", Play.log.ToString());
		Assert.Contains("Successfully updated user data", Play.log.ToString());
		Assert.Contains("Giocatore1", screen);
		Assert.Contains("TestoNomeAtleta \"Defender\"", screen);
		Assert.Contains("TestoRendiAttivo \"- 720.00 $\"", screen);
		Assert.DoesNotContain("Exception", Play.log.ToString());
	}

	[Fact]
	public void TextsComeFromTheEnglishColumnAndAnUnknownKeyComesBack()
	{
		Assert.Equal("OK", LocalizedString.GetText("lbl_btn_confirm"));
		// These lookups need no login, and a key missing from the table comes back unchanged.
		Assert.Equal("lbl_nothing", LocalizedString.GetText("lbl_nothing"));
	}

	[Fact]
	public void APlayerWithAnEmailGetsTheAccountInfo()
	{
		Play.Start(Play.NewDevice());
		DataManager data = Play.Get<DataManager>("DataManager");
		data.playerData.email = "player@example.com";

		// The email is set between start and login so the login step sees it.
		Play.Run("tap PlayfabManager logInToPLayfab", "wait 2");

		Assert.True(data.isUserInfoLoaded);
		Assert.Equal(PlayfabManager.Instance.PlayFabId, data.playerData.playerId);
	}

	[Fact]
	public void CallsBeforeLoginAreRefusedAndNoSaveIsLoaded()
	{
		Play.Start(Play.NewDevice());
		string answer = null;

		SaveGameManager.instance.LoadGame();
		PlayfabManager.Instance.loadPlayerData(new List<string> { "savegame" }, (loaded, result) => answer = result);

		// Before login the load answers "error" and no save is marked loaded.
		Assert.Equal("error", answer);
		Assert.False(SaveGameManager.instance.isSaveGameLoaded);
	}

	[Fact]
	public void TablesAreReadFromZippedBase64RowsAndTheLastRowOfAnIdWins()
	{
		string text = "[{\"id\":\"7\",\"nomemisura\":\"Città\",\"potenzadivisione\":\"3\"},{\"id\":\"7\",\"nomemisura\":\"K\",\"potenzadivisione\":\"6\"}]";
		string zipped = DataManager.comprimijsonString(text);

		// Compressing and decompressing returns the same text, including the non-ASCII "Città".
		Assert.Equal(text, DataManager.decomprimijsonString(zipped));
		new DataManager().getTestoSoldiData(new Dictionary<string, string> { { "testosoldi", zipped } });
		Assert.Single(TestoSoldiData.objectList);
		// Both rows have id 7, and the later one, with potenzadivisione 6, replaces the first.
		Assert.Equal(6, TestoSoldiData.objectList["7"].potenzaDivisione);
	}

	[Fact]
	public void TheGameTablesFillEveryKindOfDataOnACommaDecimalDevice()
	{
		Play.Login(Play.NewDevice(), "it-IT");

		Assert.Equal(3, AtletaData.objectList.Count);
		// The tables are read in the it-IT culture, yet 1.15 still parses as one point one five.
		Assert.Equal(1.15f, AtletaData.objectList["2"].CoefficenteAtleta);
		Assert.Equal("lbl_troph_multi", TrofeiData.objectList["1"].testoBonusTrofeoMoltiplicatore);
		Assert.Equal(5, TifosiData.objectList["12"].CifraCostoTifosi);
		Assert.Equal("13", PowerUpData.objectList["13"].target);
		Assert.Equal(25, InAppData.objectList["2"].costoInApp);
		Assert.Equal(36, TestoSoldiData.objectList.Count);
	}
}
