// The game's two scenes, built in code as the Unity scenes held them: one GameObject per script,
// named after its class, with its public references wired.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene by hand: scripts go on new GameObjects, the fields the game needs wired are
/// set first, and Fill then gives every field still empty a blank child or sprite.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Roots made by Root since the last Activate; each scene function adds to it through Root and
	/// empties it through Activate at its end.
	/// </summary>
	static List<GameObject> roots = new List<GameObject>();

	public static void Register()
	{
		Engine.scenes.Add(Scene0);
		Engine.scenes.Add(Scene1);
	}

	static void Scene0()
	{
		AudioManager audio = Root<AudioManager>("AudioManager");
		// SFX and MUSIC are wired by hand as children of the AudioManager, which is never passed
		// to Fill, so no other field of it gets filled.
		audio.SFX = new GameObject("SFX");
		audio.SFX.transform.parent = audio.transform;
		// One child with an AudioSource per effect, each named after its effect.
		foreach (string effect in new[] { "btn_Click", "Achivement" })
			Child<AudioSource>(audio.SFX, effect);
		audio.MUSIC = new GameObject("MUSIC");
		audio.MUSIC.transform.parent = audio.transform;

		PlayfabManager playfab = Root<PlayfabManager>("PlayfabManager");
		playfab.titleId = "IDLE1";
		Fill(Root<DataManager>("DataManager"));
		Fill(Root<SaveGameManager>("SaveGameManager"));
		Fill(playfab);
		Activate();
	}

	static void Scene1()
	{
		// MessagePopup and LoadingPanel start hidden by zero scale, not by deactivation; Fill runs
		// before Hide, so the popup's blank widgets are made under it.
		Hide(Fill(Root<MessagePopup>("MessagePopup")));
		Hide(Root<LoadingPanel>("LoadingPanel"));
		InfoHandler info = Root<InfoHandler>("pnl_InfoHandler");
		// The tween sits on the panel's own object and is set before Fill, which keeps fields
		// already set, so it is not replaced by a tween on a blank child.
		info.animazioneTween = info.gameObject.AddComponent<TweenScale>();
		info.TimeInfoShowen = 3;
		Hide(Fill(info));
		Fill(Root<Soldi>("Soldi"));

		GameManager game = Root<GameManager>("GameManager");
		GiocoHandler gioco = Panel<GiocoHandler>(game, "GiocoHandler");
		gioco.CalciatorePrefab = Prefab<CalciatoreHandler>("Calciatore");
		PowerUpHandler powerUp = Panel<PowerUpHandler>(game, "PowerUpHandler");
		powerUp.PowerUpPrefab = Prefab<GestorePowerUp>("PowerUp");
		TrofeiHandler trofei = Panel<TrofeiHandler>(game, "TrofeiHandler");
		trofei.TrofeoPrefab = Prefab<GestoreTrofeiLivelli>("Trofeo");
		TifosiHandler tifosi = Panel<TifosiHandler>(game, "TifosiHandler");
		tifosi.TifosiPrefab = Prefab<GestoreTifosi>("Tifosi");
		InAppHandler shop = Panel<InAppHandler>(game, "InAppHandler");
		shop.InappPrefab = Prefab<GestoreInApp>("InApp");
		Fill(Child<CompraHard>(shop.gameObject, "CompraHard"));
		GestoreAds ads = Panel<GestoreAds>(game, "GestoreAds");
		MenupowerUp menuPowerUp = Panel<MenupowerUp>(game, "MenupowerUp");
		MenuTifosiShop menuTifosi = Panel<MenuTifosiShop>(game, "MenuTifosiShop");
		// The prefab fields were assigned above, so Fill keeps them; MenupowerUp and
		// MenuTifosiShop are left out of the loop and get their fields wired by hand below.
		foreach (MonoBehaviour panel in new MonoBehaviour[] { gioco, powerUp, trofei, tifosi, shop, ads })
			Fill(panel);

		// These point at the UIPanel that Panel put beside each script; the fan grid is the blank
		// child that Fill just made inside TifosiHandler, and all of these are set before
		// Fill(game) so it keeps them.
		game._Gioco = gioco.GetComponent<UIPanel>();
		game._Powerups = powerUp.GetComponent<UIPanel>();
		game._Trofei = trofei.GetComponent<UIPanel>();
		game._Tifosi = tifosi.GetComponent<UIPanel>();
		game._Shop = shop.GetComponent<UIPanel>();
		game._Ads = ads.GetComponent<UIPanel>();
		game._MenuPowerUps = menuPowerUp.GetComponent<UIPanel>();
		game._MenuTifosi = menuTifosi.GetComponent<UIPanel>();
		game._GridBonusTifosi = tifosi._GridBonusTifosi;
		Fill(game);
		// The menus share the very panel references GameManager holds.
		menuPowerUp._PannelloPowerup = game._Powerups;
		menuPowerUp._PannelloTrofei = game._Trofei;
		menuPowerUp._Menupowerup = game._MenuPowerUps;
		menuTifosi._PannelloTifosi = game._Tifosi;
		menuTifosi._PannelloShop = game._Shop;
		menuTifosi._MenuTifosi = game._MenuTifosi;
		// Called while GameManager is still inactive and after its references are wired; the next
		// two lines then give the Gioco panel full scale and btn01 the BtnSprAttivo sprite.
		game.disattivatutto();
		game._Gioco.transform.localScale = new Vector3(1, 1, 1);
		game.btn01.normalSprite2D = game.BtnSprAttivo;

		Fill(Root<GestioneTutorial>("GestioneTutorial"));
		Fill(Root<GestoreWelcomeBack>("GestoreWelcomeBack"));
		// These three get no Fill, so their objects hold only the script.
		Root<GlobalStoreManager>("GlobalStoreManager");
		Root<LocalNotificationManager>("LocalNotificationManager");
		Root<OneSignalPushManager>("OneSignalPushManager");
		Activate();
	}

	// Roots stay inactive while they are wired, so that Awake sees the wired fields.
	static T Root<T>(string name) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		roots.Add(go);
		return go.AddComponent<T>();
	}

	static void Activate()
	{
		// Roots are switched on in the order Root made them, after all wiring is done.
		foreach (GameObject go in roots)
			go.SetActive(true);
		roots.Clear();
	}

	static T Child<T>(GameObject parent, string name) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	// A panel of the GameManager, with its script.
	static T Panel<T>(GameManager game, string name) where T : Component, new()
	{
		// The UIPanel and the script share one child named after the panel, so
		// GetComponent<UIPanel>() on the script finds it.
		return Child<UIPanel>(game.gameObject, name).gameObject.AddComponent<T>();
	}

	// A row prefab: kept out of the scene, with its script and a UIDragScrollView.
	static GameObject Prefab<T>(string name) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		// Never added to roots, so Activate does not switch it on.
		go.SetActive(false);
		Fill(go.AddComponent<T>());
		// Added after Fill, since it is no field of the script; PowerUpHandler.CreaRiga reads it
		// on every row it makes from the prefab.
		go.AddComponent<UIDragScrollView>();
		return Engine.Prefab(go);
	}

	static T Hide<T>(T component) where T : Component
	{
		// The object stays active; Program.Show reports a zero scale as [hidden].
		component.transform.localScale = Vector3.zero;
		return component;
	}

	/// <summary>
	/// Fills the references that the scene only needs to exist: a blank child for each empty
	/// GameObject or NGUI widget field, and a blank sprite for each empty sprite field, all named
	/// after their fields.
	/// </summary>
	static T Fill<T>(T script) where T : Component
	{
		// Only public instance fields are looked at; private and static ones are left as they are.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = f.FieldType;
			// Fields already set are kept, which is why the scene code wires its own choices
			// before calling Fill; value types such as double are never null and are always
			// skipped.
			if (f.GetValue(script) != null)
				continue;
			if (type == typeof(Sprite))
				f.SetValue(script, new Sprite { name = f.Name });
			else if (type == typeof(GameObject) || type.Name.StartsWith("UI") || type == typeof(TweenScale))
			{
				GameObject child = new GameObject(f.Name);
				child.transform.parent = script.transform;
				// A GameObject field takes the child itself, any other type the component added to
				// it.
				f.SetValue(script, type == typeof(GameObject) ? child : child.AddComponent(type));
			}
		}
		return script;
	}
}
