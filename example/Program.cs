// The start: does the host's part of Unity, which is not here. It builds the main menu and one level
// slice in code (blank placeholder objects for the art, the game's own scripts wired as a scene would),
// drives a few presses, touches and frames, and prints what a player would see.
using System;
using UnityEngine;

/// <summary>
/// Plays the host's part step by step. Press and Release send OnMouseDown and OnMouseUp to an
/// object at once, between frames. Frame and Run advance Start, Update, FixedUpdate, coroutines,
/// triggers, touches and due Destroy calls, in that order.
/// </summary>
static class Program
{
	static GameObject Blank(string name, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<Animation>();
		g.AddComponent<AudioSource>();
		g.AddComponent<Renderer>();
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// Answers start with "&gt; " so they stand apart from lines that Debug.Log prints straight to
	/// the console, such as the one LoadLevel writes.
	/// </summary>
	static void Show(string what, object value) { Console.WriteLine("> " + what + ": " + value); }

	static void Main()
	{
		// Main menu.
		ButtonVariables vars = Blank("ButtonVariables").AddComponent<ButtonVariables>();
		// Title, Elements, Levels and Trophies are shared: the Play, Trophies and Back buttons
		// below are wired to the same objects.
		GameObject title = Blank("Title"), elements = Blank("Elements"), levels = Blank("Levels"), trophies = Blank("Trophies");
		TextMesh titleText = title.AddComponent<TextMesh>();
		title.AddComponent<TitleScript>().target = vars;
		BtnPlay play = Blank("BtnPlay").AddComponent<BtnPlay>();
		play.target = vars; play.elements = elements; play.Title = title; play.Levels = levels; play.BtnPress = Blank("PlayPressed");
		BtnTrophies troph = Blank("BtnTrophies").AddComponent<BtnTrophies>();
		troph.target = vars; troph.elements = elements; troph.Title = title; troph.Trophies = trophies;
		troph.BtnPress = Blank("TrophiesPressed"); troph.newTab = Blank("NewTab"); troph.newTabTxt = Blank("NewTabTxt");
		BtnBack back = Blank("BtnBack").AddComponent<BtnBack>();
		back.target = vars; back.Elements = elements; back.Title = title; back.Levels = levels; back.Trophies = trophies;
		back.BtnPress = Blank("BackPressed");
		LoadLevel level0 = Blank("BtnLevel0").AddComponent<LoadLevel>();
		level0.loadingScreen = Blank("LoadingScreen");
		// The loading screen starts inactive. Host.Frame neither starts nor updates the scripts of
		// an inactive object, so the later check shows whether the level press turned it on.
		level0.loadingScreen.active = false;
		// The first frame calls Start once on every script of a live object, then Update and
		// FixedUpdate on them in the same frame.
		Host.Frame();

		Host.Press(play.gameObject);
		// A frame passes between press and release, so Update and coroutines run once while the
		// button is held.
		Host.Frame();
		Host.Release(play.gameObject);
		Show("title", titleText.text);
		Host.Press(back.gameObject);
		Host.Release(back.gameObject);
		Show("levels screen", levels.animation.IsPlaying("LevelsOut") ? "flown out" : "shown");
		Host.Press(troph.gameObject);
		Host.Frame();
		Host.Release(troph.gameObject);
		Show("title", titleText.text);
		Host.Press(back.gameObject);
		Host.Release(back.gameObject);
		Host.Press(play.gameObject);
		Host.Frame();
		S_Config.currentLevel = 0;
		Host.Press(level0.gameObject);
		Show("loading screen", level0.loadingScreen.active ? "shown" : "hidden");
		// Application.LoadLevel only records and prints the name and restarts
		// Time.timeSinceLevelLoad. Nothing of the menu is removed, so the level slice below is
		// built alongside it.
		Show("level loaded", Application.loadedLevelName);

		// A slice of level 0: ground, the player, the touch controls, the talk trigger, an enemy.
		GameObject ground = Blank("Ground", 0, -1);
		ground.AddComponent<Collider>().size = new Vector3(200, 1, 10);
		ground.tag = "Ground";
		Blank("Controls1").tag = "Controls1";
		Blank("Controls2").tag = "Controls2";
		// Each stick's tag is set to its name, and the loop keeps the touchJump joystick for the
		// touches further down.
		string[] sticks = { "toucheventunity", "touchEventUnity2", "touchCrouch", "touchJump", "touchRight", "touchRightUp", "touchLeft", "touchLeftUp" };
		Joystick jump = null;
		for (int i = 0; i < sticks.Length; i++)
		{
			GameObject stick = Blank(sticks[i]);
			stick.tag = sticks[i];
			Joystick j = stick.AddComponent<Joystick>();
			// Zones are 80 wide and 100 apart, so they never overlap: touchJump, at index 3, spans
			// x 300 to 380 and y 0 to 80.
			j.touchZone = new Rect(i * 100, 0, 80, 80);
			if (sticks[i] == "touchJump") jump = j;
		}
		SidescrollControl frankie = Blank("Frankie").AddComponent<SidescrollControl>();
		frankie.botTransform = Blank("FrankieBot").transform;
		frankie.toAnimate = Blank("FrankieRig").transform;
		frankie.jetPack1 = Blank("JetPack1").transform;
		// Only the first jet pack gets a ParticleEmitter. Its emit starts true, so the later check
		// reads "firing" unless a script turns it off.
		frankie.jetPack1.gameObject.AddComponent<ParticleEmitter>();
		frankie.jetPack2 = Blank("JetPack2").transform;
		frankie.theCamera = Blank("Main Camera").transform;
		// The camera starts turned 73 degrees about y; the value printed after the walk is this y,
		// read back through eulerAngles and rounded.
		frankie.theCamera.eulerAngles = new Vector3(0, 73, 0);
		HealthScoreControl health = frankie.gameObject.AddComponent<HealthScoreControl>();
		GameObject aimPoint = Blank("AimPoint");
		aimPoint.tag = "PlayerAimPoint";
		aimPoint.transform.parent = frankie.transform;
		GameObject muzzle = Blank("Muzzle", 1.5f, 0);
		muzzle.transform.parent = frankie.transform;

		GameObject explosion = Blank("Explosion");
		explosion.AddComponent<Explosion>();
		// As a prefab, the explosion and its children are neither updated nor found until
		// Instantiate copies them.
		Host.MakePrefab(explosion);
		health.explosion = explosion.transform;
		GameObject bullet = Blank("Bullet");
		bullet.tag = "bullets";
		Bullet1 flight = bullet.AddComponent<Bullet1>();
		flight.bulletSpeed = 30;
		// Bullet copies keep pointing at the explosion prefab itself, because Instantiate remaps
		// only references to objects inside the copied bullet.
		flight.explosion = explosion.transform;
		// Only one collider of a pair needs to be a trigger. So when the bullet overlaps any
		// collider, the scout's included, Host sends OnTriggerEnter to both objects, once per new
		// overlap.
		bullet.AddComponent<Collider>().isTrigger = true;
		Host.MakePrefab(bullet);

		GameObject btnShoot = Blank("btnShoot");
		btnShoot.AddComponent<GuiRightSideControl>();
		ShoulderCannon2 cannon = frankie.gameObject.AddComponent<ShoulderCannon2>();
		cannon.btnShoot = btnShoot;
		cannon.textBoxAmmo = Blank("AmmoText");
		TextMesh ammo = cannon.textBoxAmmo.AddComponent<TextMesh>();
		cannon.textAmmo = 12;
		cannon.muzzelFlash = Blank("Flash1");
		cannon.muzzelFlash2 = Blank("Flash2");
		cannon.Prefab = bullet.transform;
		cannon.theObject = muzzle.transform;

		GameObject[] hud = new GameObject[8];
		// Eight HUD buttons, one unit apart at y -4. The talk script and the Next button are given
		// the same eight.
		for (int i = 0; i < hud.Length; i++) hud[i] = Blank("HudButton" + i, i, -4);
		GameObject convo = Blank("ConvoTex"), sci = Blank("SciTex"), frank = Blank("FrankTex");
		sci.transform.parent = convo.transform;
		frank.transform.parent = convo.transform;
		// Switched off together with both children, so the dialogue pictures start hidden and
		// their scripts do not run until something activates them again.
		convo.SetActiveRecursively(false);
		GameObject txt = Blank("Txt");
		TextMesh line = txt.AddComponent<TextMesh>();
		txt.AddComponent<CommunicationControl>();
		Communication talk = Blank("HUD").AddComponent<Communication>();
		talk.convoTex = convo; talk.sciTex = sci; talk.frankTex = frank; talk.txt = txt;
		// The trigger sits at x 10, to the player's right, so holding d walks toward it.
		talk.talkTrigger = Blank("TalkTrigger", 10, 0);
		talk.moveButton = hud[0]; talk.aimButton = hud[1]; talk.button1 = hud[2]; talk.button2 = hud[3];
		talk.button3 = hud[4]; talk.button4 = hud[5]; talk.button5 = hud[6]; talk.button6 = hud[7];
		NextBtnCommunication next = Blank("BtnNext").AddComponent<NextBtnCommunication>();
		next.convoTex = convo; next.sciTex = sci; next.frankTex = frank; next.txt = txt; next.hit = Blank("NextPressed");
		next.moveButton = hud[0]; next.aimButton = hud[1]; next.button1 = hud[2]; next.button2 = hud[3];
		next.button3 = hud[4]; next.button4 = hud[5]; next.button5 = hud[6]; next.button6 = hud[7];

		AlienScout scout = Blank("AlienScout", 24, 0).AddComponent<AlienScout>();
		scout.tag = "Enemy1";
		scout.attackMoveToward = true;
		scout.MoveSpeed = 2;
		scout.gameObject.AddComponent<Collider>().isTrigger = true;
		QueenBossHealth scoutLife = scout.gameObject.AddComponent<QueenBossHealth>();
		scoutLife.enemyLife = 3;
		Host.Frame();
		Show("health", PlayerPrefs.GetInt("thePlayerHealth"));
		Show("ammo", ammo.text);

		// Hold right until the talk trigger is near.
		Host.Key("d", true);
		// 0.6 seconds at the default 0.02 step rounds to 30 frames with d held.
		Host.Run(0.6f);
		Host.Key("d", false);
		Host.Frame();
		Show("player position", frankie.transform.position);
		Show("camera turned to", Math.Round(frankie.theCamera.eulerAngles.y));
		Show("dialogue", line.text.Replace("\n", " "));
		Show("controls", SidescrollControl.buttonsOn ? "shown" : "moved away");
		Host.Press(next.gameObject);
		Host.Release(next.gameObject);
		Host.Frame();
		Show("after Next, controls", SidescrollControl.buttonsOn ? "shown" : "moved away");

		// Jump with the jump button.
		Host.Touch(0, TouchPhase.Began, jump.touchZone.center);
		Host.Frame();
		// Host turns Began into Stationary after each frame, so this second frame sees the same
		// finger still down.
		Host.Frame();
		// Ended is seen by the first frame of the next Run and then dropped, which frees the
		// joystick and resets its position to zero.
		Host.Touch(0, TouchPhase.Ended, jump.touchZone.center);
		// 15 frames before the jet pack and the height are read.
		Host.Run(0.3f);
		Show("jet pack", frankie.jetPack1.particleEmitter.emit ? "firing" : "off");
		Show("player height", Math.Round(frankie.transform.position.y, 2));
		Host.Run(2);
		Show("player height", Math.Round(frankie.transform.position.y, 2));

		// Shoot the scout that closes in.
		Host.Press(btnShoot);
		// GuiRightSideControl.shooting stays true for these 30 frames, between OnMouseDown and
		// OnMouseUp.
		Host.Run(0.6f);
		Host.Release(btnShoot);
		// Another 100 frames pass before ammo, scout and health are read.
		Host.Run(2);
		Show("ammo", ammo.text);
		Show("scout life", scoutLife.enemyLife);
		Show("scout position", scout.transform.position);
		Show("health", PlayerPrefs.GetInt("thePlayerHealth"));
	}
}
