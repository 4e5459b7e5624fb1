using System.Collections.Generic;
using System.Linq;
using Heyzap;
using Store;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class ServiceTests
{
	[Fact]
	public void AnUnpaidGgPackShowsTheLoadingPanelThenHidesItAndGivesNothing()
	{
		Play.Login(Play.NewDevice());

		Assert.Contains("TestoPrezzoInApp3 \"$3.99\"", Play.Run("show CompraHard"));
		Assert.Contains("LoadingPanel\n", Play.Run("tap CompraHard CompraHardInApp1", "show LoadingPanel"));
		// Without a paying store the purchase never completes, so the panel hides after the wait
		// and no Gg is added.
		Assert.Contains("LoadingPanel [hidden]", Play.Run("wait 1", "show LoadingPanel"));
		Assert.Equal(0, CompraHard.HardNumero);
	}

	[Fact]
	public void APaidGgPackAddsItsGgAndSaves()
	{
		Play.Login(Play.NewDevice());
		BillingStore.SetPaying(true);

		string screen = Play.Run("tap CompraHard CompraHardInApp1", "wait 1", "show LoadingPanel");

		Assert.Equal(20, CompraHard.HardNumero);
		// Pack 1 gives 20 Gg, and the new count is written to the cloud save at once.
		Assert.Equal("20", Play.Save()["numerohard"]);
		Assert.Contains("LoadingPanel [hidden]", screen);
	}

	[Fact]
	public void AWatchedVideoDoublesTheMoneyAndASkippedOneDoesNot()
	{
		Play.Login(Play.NewDevice());
		Soldi.soldi = 100;

		string screen = Play.Run("tap GestoreAds AdsClick", "wait 1", "show GestoreAds");

		// The watched video doubles 100 to 200; the slack allows for earnings during the wait.
		Assert.InRange(Soldi.soldi, 200, 205);
		Assert.Contains("  adsBtn\n", screen);
		Soldi.soldi = 100;
		HZIncentivizedAd.viewerSkips = true;
		Play.Run("tap GestoreAds AdsClick", "wait 1");
		// A skipped video gives nothing beyond the same small earnings.
		Assert.InRange(Soldi.soldi, 100, 103);
	}

	[Fact]
	public void TheOtherAppBonusOpensItsPageAndAddsTwoOnce()
	{
		Play.Login(Play.NewDevice());

		string screen = Play.Run("tap GestoreAds AttivazioneBonusKaboom", "tap GestoreAds AttivazioneBonusKaboom", "show GestoreAds");

		Assert.Equal(3, Soldi.MoltiplicatoreAltreApp);
		Assert.Contains("ScrittaDownload \"lbl_scaricato\"", screen);
		// The second tap neither adds again nor reopens the page: the multiplier goes from 1 to 3
		// once and one OpenURL line names the page.
		Assert.Single(Play.log.ToString().Split('\n'), l => l.StartsWith("OpenURL") && l.Contains("kaboom"));
	}

	[Fact]
	public void TabsShowOnePanelAndClickUnlessAudioIsOff()
	{
		string device = Play.NewDevice();
		Play.Login(device);
		GameManager game = Play.Get<GameManager>("GameManager");

		string screen = Play.Run("tap GameManager AttivaMenuPowerUps", "show GameManager", "show AudioManager");

		// Panels are shown and hidden through their x scale, so exactly one may be at 1.
		Assert.Single(new UIPanel[] { game._Gioco, game._MenuPowerUps, game._MenuTifosi, game._Tifosi, game._Shop, game._Ads, game._Trofei, game._Powerups }, p => p.transform.localScale.x == 1);
		Assert.Equal(1, game._MenuPowerUps.transform.localScale.x);
		Assert.Contains("btn02 sprite=BtnSprAttivo", screen);
		Assert.Contains("btn_Click playing", screen);
		Play.Run("tap MenupowerUp ApriTrofei");
		Assert.Equal(new[] { 1f, 0f, 0f }, new[] { game._Trofei, game._Powerups, game._MenuPowerUps }.Select(p => p.transform.localScale.x));
		Play.Run("tap GameManager AttivaMenuTifosi", "tap MenuTifosiShop ApriShop");
		Assert.Equal(new[] { 1f, 0f, 0f }, new[] { game._Shop, game._Tifosi, game._MenuTifosi }.Select(p => p.transform.localScale.x));

		PlayerPrefs.SetInt("AudioOn", 1);
		Play.Login(device);
		// With AudioOn set to 1 before the next start, the click is stopped rather than played.
		Assert.Contains("btn_Click stopped", Play.Run("tap GameManager AttivaMenuPowerUps", "show AudioManager"));
	}

	[Fact]
	public void RemindersFollowTheLaunchCountAndTheThirdStartAsksForARating()
	{
		string device = Play.NewDevice();
		Play.Login(device);
		List<string> scheduled = SA_Singleton<AndroidNotificationManager>.Instance.scheduled;
		// The first start schedules two reminders; the first ends with 3600.
		Assert.Equal(2, scheduled.Count);
		Assert.EndsWith("| 3600", scheduled[0]);
		Play.Login(device);
		Assert.Contains("MessagePopup [hidden]", Play.Run("show MessagePopup"));

		Play.Login(device);

		// The second start shows no popup; the third asks for a rating.
		Assert.Contains("lblTitle \"Enjoying the game?\"", Play.Run("show MessagePopup"));
		Play.Run("tap MessagePopup onCancelClick");
		Assert.Equal(0, LocalNotificationManager.rated);
		Play.Login(device);
		Play.Run("tap MessagePopup onOkClick");
		// Cancel leaves rated at 0, the fourth start asks again, and OK sets it to 1 and opens the
		// store page.
		Assert.Equal(1, LocalNotificationManager.rated);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.idlesportsgame", Play.log.ToString());
	}

	[Fact]
	public void AnOpenedPushIsRecordedAndTagsReachThePushService()
	{
		Play.Login(Play.NewDevice());

		OneSignal.OpenNotification("Your team is waiting", new Dictionary<string, object>());
		OneSignalPushManager.sendTag("livello", "3");

		Assert.Contains("AperturaNotifica", Analytics.events);
		Assert.Equal("3", OneSignal.tags["livello"]);
	}
}
