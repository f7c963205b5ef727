/*
 * Checks the main menu's buttons, title, trophy screens and creature gear by pressing them and
 * reading animation states, active flags and text. The constructor builds the parts every test
 * shares: a ButtonVariables object holding the menu flags, a title whose TitleScript reads them,
 * the screens the buttons animate, and a back button wired to all of them. Buttons set flags on
 * the shared object, and the title picks its text from those flags on the next frame. What back
 * does depends on which screen was opened last, so the order of presses in a test matters.
 */
using UnityEngine;
using Xunit;

/// <summary>The main menu, its trophy screens and the creature gear.</summary>
public class MenuTests : Scene
{
	/// <summary>
	/// The title and the back button both point at this one flag object, so a flag set by one press
	/// is what later frames and presses act on.
	/// </summary>
	ButtonVariables vars;
	TextMesh title;
	GameObject elements, levels, instructions, settings, shop, trophies, weaponsCreatures;
	BtnBack back;

	public MenuTests()
	{
		vars = Script<ButtonVariables>("Vars");
		title = Text("Title");
		title.gameObject.AddComponent<TitleScript>().target = vars;
		elements = Blank("Elements");
		levels = Blank("Levels");
		instructions = Blank("Instructions");
		settings = Blank("Settings");
		shop = Blank("Shop");
		trophies = Blank("Trophies");
		weaponsCreatures = Blank("Weapons_Creatures");
		back = Script<BtnBack>("BtnBack");
		back.BtnPress = Blank("BackPress");
		back.target = vars;
		back.Elements = elements;
		back.Title = title.gameObject;
		back.Levels = levels;
		back.Instructions = instructions;
		back.Settings = settings;
		back.Shop = shop;
		back.Trophies = trophies;
		back.Weapons_Creatures = weaponsCreatures;
	}

	/// <summary>
	/// Creates a button with a hidden press highlight and sets its shared fields through dynamic,
	/// since T is only known as a MonoBehaviour. The highlight is returned so a test can check that
	/// it turns on when pressed and off on release.
	/// </summary>
	T Button<T>(string name, out GameObject press) where T : MonoBehaviour
	{
		T button = Script<T>(name);
		press = Blank(name + "Press");
		press.active = false;
		dynamic d = button;
		d.target = vars;
		d.elements = elements;
		d.Title = title.gameObject;
		d.BtnPress = press;
		return button;
	}

	/// <summary>
	/// Besides the usual fields, Settings needs its languages and reset sub-buttons and the open
	/// and close labels for each.
	/// </summary>
	BtnSettings Settings()
	{
		BtnSettings sett = Button<BtnSettings>("BtnSettings", out _);
		sett.Settings = settings;
		sett.Target2 = Script<BtnLanguages>("BtnLanguages");
		sett.Target3 = Script<BtnReset>("BtnReset");
		sett.BtnTxt_Open = Blank("Open");
		sett.BtnTxt_Close = Blank("Close");
		sett.ResetBtnTxt_Open = Blank("ResetOpen");
		sett.ResetBtnTxt_Close = Blank("ResetClose");
		return sett;
	}

	[Fact]
	public void MenuScreens()
	{
		BtnPlay play = Button<BtnPlay>("BtnPlay", out GameObject playPress);
		play.Levels = levels;
		BtnInstructions instruc = Button<BtnInstructions>("BtnInstructions", out _);
		instruc.Instructions = instructions;
		BtnSettings sett = Settings();
		BtnShop shopButton = Button<BtnShop>("BtnShop", out _);
		shopButton.Shop = shop;
		BtnTrophies troph = Button<BtnTrophies>("BtnTrophies", out _);
		troph.Trophies = trophies;
		troph.newTab = Blank("NewTab");
		troph.newTabTxt = Blank("NewTabTxt");
		Script<BtnExit>("BtnExit");
		Host.Frame();

		// A press on Play lights its highlight, plays its sound, sends the title and elements away
		// and flies the levels in; after the next frame the title reads LEVELS.
		Host.Press(play.gameObject);
		Host.Frame();
		Assert.True(playPress.active);
		Assert.True(play.audio.isPlaying);
		Assert.True(title.animation.IsPlaying("TitleAnimationReturn"));
		Assert.True(elements.animation.IsPlaying("PlayStagesAnimation"));
		Assert.True(levels.animation.IsPlaying("LevelsFlyIn"));
		Assert.Equal("LEVELS", title.text);
		Host.Release(play.gameObject);
		Assert.False(playPress.active);
		// Back after Play flies the levels out and brings the elements back.
		Host.Press(back.gameObject);
		Assert.True(levels.animation.IsPlaying("LevelsOut"));
		Assert.True(elements.animation.IsPlaying("ElementsBack"));

		// Each remaining screen is opened and closed the same way, with its own fly-in, fly-out
		// and title, and back is pressed between screens.
		var screens = new (MonoBehaviour button, GameObject screen, string flyIn, string flyOut, string text)[] {
			(instruc, instructions, "InstructionsFlyIn", "InstructionsFlyOut", "INSTRUCTIONS"),
			(sett, settings, "SettingsFlyIn", "SettingsFlyOut", "SETTINGS"),
			(shopButton, shop, "ShopFlyIn", "ShopFlyOut", "SHOP"),
			(troph, trophies, "TrophiesFlyIn", "TrophiesFlyOut", "TROPHIES") };
		foreach (var s in screens)
		{
			Host.Press(s.button.gameObject);
			Host.Frame();
			Assert.True(s.screen.animation.IsPlaying(s.flyIn));
			Assert.Equal(s.text, title.text);
			Host.Press(back.gameObject);
			Assert.True(s.screen.animation.IsPlaying(s.flyOut));
		}
		// Opening Trophies hid the new tab marker.
		Assert.False(troph.newTab.active);
	}

	[Fact]
	public void SettingsPressResetsItsSubButtons()
	{
		BtnSettings sett = Settings();
		// The sub-buttons start open and the open label hidden. Pressing Settings closes both
		// sub-buttons, shows the open label, hides the close label and sets the sett flag.
		sett.Target2.IsActive = true;
		sett.Target3.ResetIsActive = true;
		sett.BtnTxt_Open.active = false;

		Host.Press(sett.gameObject);

		Assert.False(sett.Target2.IsActive);
		Assert.False(sett.Target3.ResetIsActive);
		Assert.True(sett.BtnTxt_Open.active);
		Assert.False(sett.BtnTxt_Close.active);
		Assert.True(vars.sett);
	}

	[Fact]
	public void TitleTakesTheLastSetFlagAndKeepsItsTextWhenNoneIsSet()
	{
		// With no flag set, a frame leaves whatever text the title holds. With Play and Trophies
		// both set, the title reads TROPHIES.
		Host.Frame();
		title.text = "MENU";
		Host.Frame();
		Assert.Equal("MENU", title.text);
		vars.play = true;
		vars.troph = true;
		Host.Frame();
		Assert.Equal("TROPHIES", title.text);
	}

	[Fact]
	public void TrophyModels()
	{
		GameObject[] models = { Blank("Tick"), Blank("Spider"), Blank("Turret"), Blank("Scout"), Blank("Queen"), Blank("FrankShip"), Blank("FrankHelmet") };
		back.Tick = models[0];
		back.Spider = models[1];
		back.Turret = models[2];
		back.Scout = models[3];
		back.Queen = models[4];
		back.FrankShip = models[5];
		back.FrankHelmet = models[6];
		// Each entry holds a button, its model's fly-in and fly-out clips, and a reader for the
		// flag that button sets.
		var buttons = new (MonoBehaviour button, string flyIn, string flyOut, System.Func<bool> flag)[] {
			(Script<BtnTick>("BtnTick"), "TrophiesModelTick_fly_In", "TrophiesModelTick_fly_Out", () => vars.tick),
			(Script<BtnSpider>("BtnSpider"), "TrophiesModelSpider_fly_In", "TrophiesModelSpider_fly_Out", () => vars.spider),
			(Script<BtnTurret>("BtnTurret"), "TrophiesModelTurret_fly_In", "TrophiesModelTurret_fly_Out", () => vars.turret),
			(Script<BtnScout>("BtnScout"), "TrophiesModelScout_fly_In", "TrophiesModelScout_fly_Out", () => vars.scout),
			(Script<BtnQueen>("BtnQueen"), "QueenFlyIn", "TrophiesModelQueen_fly_Out", () => vars.queen),
			(Script<BtnFrankShip>("BtnFrankShip"), "TrophiesModelFrankShip_fly_In", "TrophiesModelFrankShip_fly_Out", () => vars.frankShip),
			(Script<BtnFrankHelmet>("BtnFrankHelmet"), "TrophiesModelFrankHelment_fly_In", "TrophiesModelFrankHelment_fly_Out", () => vars.frankHelmet) };
		for (int i = 0; i < buttons.Length; i++)
		{
			dynamic d = buttons[i].button;
			d.target = vars;
			d.Trophies = trophies;
			d.BtnPress = Blank("Press" + i);
			d.newTab = Blank("NewTab" + i);
			d.newTabTxt = Blank("NewTabTxt" + i);
			// Tick and Spider take their model through fields of those names, and the other
			// buttons through Model.
			if (i == 0) d.Tick = models[0]; else if (i == 1) d.Spider = models[1]; else d.Model = models[i];
		}
		RotateModels turn = models[0].AddComponent<RotateModels>();
		turn.rotateUp = true;
		turn.rotateSpeed = 90;
		Host.Frame();
		// Calling Troph after Queen leaves the queen flag cleared.
		vars.Queen();
		vars.Troph();
		Assert.False(vars.queen);

		for (int i = 0; i < buttons.Length; i++)
		{
			dynamic d = buttons[i].button;
			Host.Press(buttons[i].button.gameObject);
			Assert.False(d.newTab.active);
			Assert.False(d.newTabTxt.active);
			Assert.True(d.BtnPress.active);
			// Queen drives the trophies screen with QueenFlyOut, while the other buttons use
			// TrophiesFlyOut_Models.
			Assert.True(trophies.animation.IsPlaying(i == 4 ? "QueenFlyOut" : "TrophiesFlyOut_Models"));
			Assert.True(models[i].animation.IsPlaying(buttons[i].flyIn));
			Assert.True(vars.troph && buttons[i].flag());
			// The tick model turns at 90 degrees a second about its up axis, so one second adds 90
			// to its y angle.
			if (i == 0)
			{
				float before = models[0].transform.eulerAngles.y;
				Host.Run(1);
				Assert.Equal(before + 90, models[0].transform.eulerAngles.y, 1);
			}
			Host.Release(buttons[i].button.gameObject);
			Assert.False(d.BtnPress.active);
			// Back from a model flies it out, brings the trophies list back, clears that model's
			// flag and keeps troph set. The final back after the loop closes the trophies screen.
			Host.Press(back.gameObject);
			Assert.True(models[i].animation.IsPlaying(buttons[i].flyOut));
			Assert.True(trophies.animation.IsPlaying("TrophiesFlyIn_Models"));
			Assert.False(buttons[i].flag());
			Assert.True(vars.troph);
		}
		Host.Press(back.gameObject);
		Assert.True(trophies.animation.IsPlaying("TrophiesFlyOut"));
	}

	[Fact]
	public void RotateModelsTakesOnlyTheFirstSetAxis()
	{
		// Forward and up are both set. After one second at 45 a second, only z has turned, to 45.
		RotateModels turn = Script<RotateModels>("Model");
		turn.rotateForward = true;
		turn.rotateUp = true;
		turn.rotateSpeed = 45;
		Host.Run(1);
		Assert.Equal(new Vector3(0, 0, 45).ToString(), turn.transform.eulerAngles.ToString());
	}

	[Fact]
	public void TrophyPanels()
	{
		// Panel 0 starts inactive, the rest active, with a child under panel 1. The press
		// activates panel 0 and deactivates panels 1 to 12, the child along with its parent.
		Btn_Trophies button = Script<Btn_Trophies>("Btn_Trophies");
		GameObject[] panels = new GameObject[13];
		for (int i = 0; i < 13; i++) panels[i] = Blank("Panel" + i);
		GameObject child = Blank("PanelChild");
		child.transform.parent = panels[1].transform;
		panels[0].active = false;
		button.activeObject = panels[0];
		button.inActiveObject1 = panels[1]; button.inActiveObject2 = panels[2]; button.inActiveObject3 = panels[3];
		button.inActiveObject4 = panels[4]; button.inActiveObject5 = panels[5]; button.inActiveObject6 = panels[6];
		button.inActiveObject7 = panels[7]; button.inActiveObject8 = panels[8]; button.inActiveObject9 = panels[9];
		button.inActiveObject10 = panels[10]; button.inActiveObject11 = panels[11]; button.inActiveObject12 = panels[12];
		Script<TrophieControl>("TrophieControl");

		Host.Press(button.gameObject);

		Assert.True(panels[0].active);
		for (int i = 1; i < 13; i++) Assert.False(panels[i].active);
		Assert.False(child.active);
	}

	[Fact]
	public void CreatureButtonShowsOnlyWhenItsPrefIsOne()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so NoSuchKey hides its button just as
		// the value 2 does; only 1 shows it.
		PlayerPrefs.SetInt("Peirce", 1);
		PlayerPrefs.SetInt("Other", 2);
		Btn_Creatures shown = Script<Btn_Creatures>("Shown"), hidden = Script<Btn_Creatures>("Hidden"), missing = Script<Btn_Creatures>("Missing");
		shown.theButton = Blank("PeirceButton");
		shown.thePlayerprefName = "Peirce";
		hidden.theButton = Blank("OtherButton");
		hidden.thePlayerprefName = "Other";
		missing.theButton = Blank("NoPrefButton");
		missing.thePlayerprefName = "NoSuchKey";

		Host.Frame();

		Assert.True(shown.theButton.active);
		Assert.False(hidden.theButton.active);
		Assert.False(missing.theButton.active);
	}

	[Fact]
	public void CreatureGear()
	{
		CreaturePrefabTest seeds = Script<CreaturePrefabTest>("Seeds");
		// Seed fields 1 and 14 set to 1 turn those creatures' IsOn prefs to 1 on the first frame,
		// while creature 2, left unset, reads 0.
		seeds.theNumber1 = 1;
		seeds.theNumber14 = 1;
		CreatureToLoad creature = Script<CreatureToLoad>("Creature");
		creature.creatureNumber = 3;
		creature.gunImage = Blank("GunImage");
		creature.gunTexturePosition = 0.25f;
		creature.creatureHeading = Text("Heading").gameObject;
		creature.creatureType = Text("Type").gameObject;
		creature.Strenght = Text("Strenght").gameObject;
		creature.weaponFire = Text("WeaponFire").gameObject;
		creature.maxBullets = Text("MaxBullets").gameObject;
		creature.creatureHeadingText = "PIERCE";
		creature.creatureTypeText = "Spitter";
		creature.StrenghtText = "3";
		creature.weaponFireText = "Rapid";
		creature.maxBulletsText = "40";
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("creature1IsOn"));
		Assert.Equal(0, PlayerPrefs.GetInt("creature2IsOn"));
		Assert.Equal(1, PlayerPrefs.GetInt("creature14IsOn"));

		// The press fills the five text meshes, each except the heading with its label in front.
		// It also moves the gun image's texture offset y to 0.25 and stores creature number 3 as
		// selected.
		Host.Press(creature.gameObject);
		Assert.Equal("PIERCE", creature.creatureHeading.GetComponent<TextMesh>().text);
		Assert.Equal("Type: Spitter", creature.creatureType.GetComponent<TextMesh>().text);
		Assert.Equal("Strenght: 3", creature.Strenght.GetComponent<TextMesh>().text);
		Assert.Equal("Weapon Fire: Rapid", creature.weaponFire.GetComponent<TextMesh>().text);
		Assert.Equal("Ammo: 40", creature.maxBullets.GetComponent<TextMesh>().text);
		Assert.Equal(0.25f, creature.gunImage.renderer.material.mainTextureOffset.y);
		Assert.Equal(3, PlayerPrefs.GetInt("creatureIsSelected"));

		// The title follows the gear screen opened last. Back from creatures returns to weapons,
		// and a second back flies the gear out and the levels in, setting play and clearing
		// weapons.
		vars.Weapons();
		Host.Frame();
		Assert.Equal("WEAPON GEAR", title.text);
		vars.Creatures();
		Host.Frame();
		Assert.Equal("CREATURES GEAR", title.text);
		Host.Press(back.gameObject);
		Host.Frame();
		Assert.True(weaponsCreatures.animation.IsPlaying("Back_CreaturesChangeIntoWeapons"));
		Assert.Equal("WEAPON GEAR", title.text);
		Host.Press(back.gameObject);
		Assert.True(weaponsCreatures.animation.IsPlaying("Weapons_CreaturesFlyOut"));
		Assert.True(levels.animation.IsPlaying("LevelsFlyIn"));
		Assert.True(vars.play && !vars.weapons);
	}

	[Fact]
	public void CreatureListScrollsWithOneFingerWithinItsLimits()
	{
		// The camera is tagged MainCamera and placed at z = -10. The list gets a 100-wide collider
		// so a touch at the origin lands on it.
		GameObject cameraObject = new GameObject("Main Camera");
		cameraObject.tag = "MainCamera";
		Camera camera = cameraObject.AddComponent<Camera>();
		cameraObject.transform.position = new Vector3(0, 0, -10);
		CreatureSlideMenu menu = Script<CreatureSlideMenu>("SlideMenu");
		menu.targetItem = Blank("List");
		menu.targetItem.AddComponent<Collider>().size = new Vector3(100, 100, 1);
		menu.scrollBar = Blank("ScrollBar");
		menu.horizontalLimit = 2;
		Host.Frame();

		Vector2 start = Host.ScreenPoint(camera, Vector3.zero);
		Host.Touch(0, TouchPhase.Began, start);
		Host.Frame();
		// Moving the finger 40 by 20 pixels in one 0.02-second frame takes the list to (0.4, 0.2).
		Host.Touch(0, TouchPhase.Moved, start + new Vector2(40, 20));
		Host.Frame(0.02f);
		Assert.Equal(0.4f, menu.targetItem.transform.position.x, 3);
		Assert.Equal(0.2f, menu.targetItem.transform.position.y, 3);
		Assert.Equal(-1.938092f, menu.scrollBar.transform.position.x, 3);
		Assert.Equal(-0.072f, menu.scrollBar.transform.position.y, 3);

		// A 1000-pixel drag is held to horizontalLimit, leaving x at 2.
		Host.Touch(0, TouchPhase.Moved, start + new Vector2(1000, 20));
		Host.Frame(0.02f);
		Assert.Equal(2f, menu.targetItem.transform.position.x, 3);

		// With a second finger down the move is ignored, and the list stays at 2.
		Host.Touch(1, TouchPhase.Began, start);
		Host.Touch(0, TouchPhase.Moved, start);
		Host.Frame(0.02f);
		Assert.Equal(2f, menu.targetItem.transform.position.x, 3);
	}
}
