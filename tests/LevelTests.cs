/*
 * Exercises level loading, the dialogue chain, touch buttons, pickups, texture sheets and the
 * purchase popup by building small scenes and stepping frames. The dialogue tests share
 * DialogueScene, which wires one Communication and one NextBtnCommunication to the same textures,
 * text line and eight HUD buttons. Progress through a conversation is carried in the talkNum and
 * talkNext player prefs, which each dialogue test seeds before its first frame. Scene changes are
 * observed through Application.loadedLevelName, and achievements through
 * GameCenterBinding.reported.
 */
using UnityEngine;
using Xunit;

/// <summary>Level loading, dialogue, touch controls, collectibles, animated textures and the purchase
/// popup.</summary>
public class LevelTests : Scene
{
	[Fact]
	public void LevelLoading()
	{
		LoadLevel button = Script<LoadLevel>("BtnLevel");
		button.loadingScreen = Blank("LoadingScreen");
		GameObject spinner = Blank("Spinner");
		spinner.transform.parent = button.loadingScreen.transform;
		button.loadingScreen.SetActiveRecursively(false);

		// Each press shows the loading screen and its child, seeds the dialogue prefs for the
		// current level and loads the scene named level plus that number. Level 3 seeds step 20
		// with a next step of 72, and level 1 seeds 10 and 23.
		S_Config.currentLevel = 3;
		Host.Press(button.gameObject);
		Assert.True(button.loadingScreen.active && spinner.active);
		Assert.Equal(20, PlayerPrefs.GetInt("talkNum"));
		Assert.Equal(72, PlayerPrefs.GetInt("talkNext"));
		Assert.Equal("level3", Application.loadedLevelName);

		S_Config.currentLevel = 1;
		Host.Press(button.gameObject);
		Assert.Equal(10, PlayerPrefs.GetInt("talkNum"));
		Assert.Equal(23, PlayerPrefs.GetInt("talkNext"));
		Assert.Equal("level1", Application.loadedLevelName);

		// Level 5 has no dialogue: the stored step stays as it was.
		S_Config.currentLevel = 5;
		Host.Press(button.gameObject);
		Assert.Equal(10, PlayerPrefs.GetInt("talkNum"));
		Assert.Equal("level5", Application.loadedLevelName);

		// The loading scene's script reads the level name from its static field and loads that
		// scene after one frame.
		S_WaitForLevelToLoad.levelToLoad = "level2";
		Script<S_WaitForLevelToLoad>("LoadingScene");
		Host.Frame();
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void MovieEndGoesToStagesThroughTheLoadingScene()
	{
		EndOfMovie movie = Script<EndOfMovie>("Movie");
		movie.MovieEnd();
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Script<S_WaitForLevelToLoad>("LoadingScene");
		Host.Frame();
		Assert.Equal("Stages", Application.loadedLevelName);

		// FinalMovieEnd waits before leaving: at 9.9 seconds the scene is still Movie4, and 0.2
		// seconds later it has moved to the loading scene.
		Application.LoadLevel("Movie4");
		movie.StartCoroutine(movie.FinalMovieEnd());
		Host.Run(9.9f);
		Assert.Equal("Movie4", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	GameObject aim, trigger;
	Communication comm;
	NextBtnCommunication next;
	TextMesh line;
	GameObject[] hud;

	/// <summary>
	/// Places the aim point 20 units left of the talk trigger, hides the conversation textures, and
	/// gives the text line its control script. It also lays out eight HUD buttons at x = 0 to 7 and
	/// y = -3. The talker and the next button get the same objects: talking moves the HUD away, and
	/// releasing next puts it back.
	/// </summary>
	void DialogueScene()
	{
		aim = Blank("AimPoint", -20);
		aim.tag = "PlayerAimPoint";
		trigger = Blank("TalkTrigger", 0);
		GameObject convo = Blank("ConvoTex"), sci = Blank("SciTex"), frank = Blank("FrankTex");
		sci.transform.parent = convo.transform;
		frank.transform.parent = convo.transform;
		convo.SetActiveRecursively(false);
		convo.animation.clip.length = 2;
		line = Text("Txt");
		line.gameObject.AddComponent<CommunicationControl>();
		hud = new GameObject[8];
		for (int i = 0; i < 8; i++) hud[i] = Blank("Hud" + i, i, -3);
		comm = Script<Communication>("HUD");
		comm.convoTex = convo; comm.sciTex = sci; comm.frankTex = frank; comm.txt = line.gameObject;
		comm.talkTrigger = trigger;
		comm.moveButton = hud[0]; comm.aimButton = hud[1]; comm.button1 = hud[2]; comm.button2 = hud[3];
		comm.button3 = hud[4]; comm.button4 = hud[5]; comm.button5 = hud[6]; comm.button6 = hud[7];
		next = Script<NextBtnCommunication>("BtnNext");
		next.convoTex = convo; next.sciTex = sci; next.frankTex = frank; next.txt = line.gameObject;
		next.hit = Blank("NextHit");
		next.moveButton = hud[0]; next.aimButton = hud[1]; next.button1 = hud[2]; next.button2 = hud[3];
		next.button3 = hud[4]; next.button4 = hud[5]; next.button5 = hud[6]; next.button6 = hud[7];
		FrankieGetCreature getCreature = convo.AddComponent<FrankieGetCreature>();
		getCreature.door1 = Blank("Door");
	}

	[Fact]
	public void Dialogue()
	{
		DialogueScene();
		PlayerPrefs.SetInt("talkNum", 1);
		PlayerPrefs.SetInt("talkNext", 1);
		// With the aim point 20 units from the trigger, nothing plays and the line stays empty.
		Host.Frame();
		Assert.Equal("", line.text);

		// At -4 the aim point is close enough to the trigger, and the test steps two frames before
		// reading the line.
		aim.transform.position = new Vector3(-4, 0, 0);
		Host.Frame();
		Host.Frame();
		Assert.StartsWith("PROFESSOR: \n\n“Alright, Pain.", line.text);
		// Talking moves each HUD button 5000 up: hud[0] goes from -3 to 4997, which plus 3 is
		// 5000. The trigger is destroyed and talkNum steps from 1 to 2.
		Assert.Equal(5000, hud[0].transform.position.y + 3, 1);
		Assert.False(SidescrollControl.buttonsOn);
		Assert.True(comm.convoTex.active);
		Assert.Equal(new Vector3(-0.7f, 0.44f, -9.7f).ToString(), comm.sciTex.transform.localPosition.ToString());
		Assert.False(trigger);
		Assert.Equal(2, PlayerPrefs.GetInt("talkNum"));

		// The press shows the hit marker. The release closes the talk, returns every HUD button to
		// y = -3, turns the buttons back on, hides the line and sets talkNext to 2.
		Host.Press(next.gameObject);
		Assert.True(next.hit.active);
		Host.Release(next.gameObject);
		Assert.Equal(-3, hud[7].transform.position.y, 1);
		Assert.True(SidescrollControl.buttonsOn);
		Assert.False(comm.convoTex.active);
		Assert.False(line.renderer.enabled);
		Assert.Equal(2, PlayerPrefs.GetInt("talkNext"));

		// A new trigger at -2 is 2 units from the aim point at -4, so step 2 plays and talkNum
		// moves on to 3.
		comm.talkTrigger = trigger = Blank("TalkTrigger2", -2);
		Host.Frame();
		Host.Frame();
		Assert.Equal("PROFESSOR: \n\n“Now see if you can jump onto this platform.”", line.text);
		Assert.Equal(3, PlayerPrefs.GetInt("talkNum"));
		Host.Press(next.gameObject);
		Assert.Equal(3, PlayerPrefs.GetInt("talkNext"));
		Assert.Equal(-3, hud[0].transform.position.y, 1);

		// With the trigger gone, a line set off from outside still plays.
		comm.canTalk = true;
		Host.Frame();
		Host.Frame();
		Assert.StartsWith("PROFESSOR: \n\n“Now see if you can jump this gap", line.text);
		// canTalk clears once the line is shown.
		Assert.False(comm.canTalk);
	}

	[Fact]
	public void StepSixHandsOnToStepSevenWhichPlaysByItself()
	{
		DialogueScene();
		// Step 6 is handled by the press. It plays the creature animation on the conversation
		// texture and hides the line.
		PlayerPrefs.SetInt("talkNext", 6);
		Host.Frame();
		Host.Press(next.gameObject);
		Assert.True(next.convoTex.animation.IsPlaying("FrankieGetCreature"));
		Assert.False(line.renderer.enabled);
		Host.Run(1);
		// A second press during the animation leaves talkNext at 6, and the line shows again after
		// the wait.
		Host.Press(next.gameObject);
		Host.Run(1.1f);
		Assert.True(line.renderer.enabled);
		Assert.Equal(6, PlayerPrefs.GetInt("talkNext"));

		// The creature animation's event at its end, as the engine sends it.
		next.convoTex.SendMessage("SetNextConvo");
		// The message closes the door and queues step 7. Over the next two frames that step shows
		// its line by itself and leaves talkNext at 8.
		Assert.False(next.convoTex.GetComponent<FrankieGetCreature>().door1.active);
		Host.Frame();
		Host.Frame();
		Assert.StartsWith("PROFESSOR: \n\n“Procedure complete.", line.text);
		Assert.Equal(8, PlayerPrefs.GetInt("talkNext"));
	}

	[Fact]
	public void StepsOutsideTheTablesDoNothing()
	{
		DialogueScene();
		// talkNum 22 has no entry, so even with the aim point on the trigger no conversation opens
		// and the HUD stays at -3.
		PlayerPrefs.SetInt("talkNum", 22);
		aim.transform.position = Vector3.zero;
		Host.Frame();
		Assert.False(comm.convoTex.active);
		Assert.Equal(-3, hud[0].transform.position.y, 1);

		// A press on step 7 does nothing either: only Update plays that step.
		foreach (int step in new[] { 0, 7, 76 })
		{
			PlayerPrefs.SetInt("talkNext", step);
			Host.Press(next.gameObject);
			Assert.Equal(-3, hud[0].transform.position.y, 1);
			Assert.Equal(step, PlayerPrefs.GetInt("talkNext"));
		}
	}

	[Fact]
	public void LineSevenClosesTheFirstRunGateAndStepTenSkipsEleven()
	{
		DialogueScene();
		PlayerPrefs.SetInt("talkNum", 7);
		aim.transform.position = Vector3.zero;
		Host.Frame();
		Host.Frame();
		Assert.StartsWith("FRANKIE PAIN: \n\n“Way to easy Prof.", line.text);
		// Step 7 sets the firstRun pref to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("firstRun"));

		// With firstRun set, step 8 at a fresh trigger leaves the step 7 line on screen.
		PlayerPrefs.SetInt("talkNum", 8);
		comm.talkTrigger = Blank("TalkTrigger2");
		Host.Frame();
		Host.Frame();
		Assert.StartsWith("FRANKIE PAIN: \n\n“Way to easy Prof.", line.text);

		// A press on step 10 sets talkNext to 12, passing over 11, and talkNum reads 7 afterwards.
		PlayerPrefs.SetInt("talkNext", 10);
		Host.Press(next.gameObject);
		Assert.Equal(12, PlayerPrefs.GetInt("talkNext"));
		Assert.Equal(7, PlayerPrefs.GetInt("talkNum"));
	}

	[Fact]
	public void DoorTriggerQueuesTheFirstConversation()
	{
		// The aim point starts 10 from the door trigger at the origin. Until it moves, talkNum is
		// unset and GetInt returns 0, while the Galactic text shows the stored communication
		// string. At 3 it counts as reached and step 1 is queued in both prefs.
		GameObject aimPoint = Blank("AimPoint", 10);
		aimPoint.tag = "PlayerAimPoint";
		ConvoNumTrigger door = Script<ConvoNumTrigger>("ConvoNumTrigger");
		door.doorTrigger = Blank("Door");
		Text("Galactic").gameObject.AddComponent<CommunicationControlGalactic>();
		PlayerPrefs.SetString("communication", "static");
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("talkNum"));
		Assert.Equal("static", GameObject.Find("Galactic").GetComponent<TextMesh>().text);
		aimPoint.transform.position = new Vector3(3, 0, 0);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("talkNum"));
		Assert.Equal(1, PlayerPrefs.GetInt("talkNext"));
	}

	[Fact]
	public void TouchControls()
	{
		// The HUD camera sits at z = -10 facing +z toward the buttons at z = 0. The cover collider
		// at z = -5 lies on the ray to crouch.
		GameObject hudCamera = new GameObject("HudCamera");
		Camera camera = hudCamera.AddComponent<Camera>();
		hudCamera.transform.position = new Vector3(0, 0, -10);
		OnMouseDown touches = hudCamera.AddComponent<OnMouseDown>();
		GuiRightSideControl shoot = Script<GuiRightSideControl>("btnShoot", 5, 0);
		GuiRightSideControl crouch = Script<GuiRightSideControl>("btnCrouch", -5, 0);
		GameObject cover = Blank("Cover", -5, 0);
		cover.transform.position = new Vector3(-5, 0, -5);
		cover.AddComponent<Collider>();
		cover.AddComponent<GuiRightSideControl>();
		foreach (GameObject button in new[] { shoot.gameObject, crouch.gameObject })
		{
			// Each button gets layer 11 and a collider so the touch ray can hit it.
			button.layer = 11;
			button.AddComponent<Collider>();
		}
		Host.Frame();

		// Finger 0 goes down on shoot. shooting is still true on the next frame with no new touch
		// event, so a press holds until its finger lifts.
		Host.Touch(0, TouchPhase.Began, Host.ScreenPoint(camera, shoot.transform.position));
		Host.Frame();
		Assert.True(shoot.shooting);
		Assert.Same(shoot.gameObject, touches.theObject);
		Host.Frame();
		Assert.True(shoot.shooting);

		// A second finger on crouch goes past the cover, which is not on layer 11.
		Host.Touch(1, TouchPhase.Began, Host.ScreenPoint(camera, crouch.transform.position));
		Host.Frame();
		Assert.True(crouch.shooting);
		Assert.False(cover.GetComponent<GuiRightSideControl>().shooting);

		// Lifting a finger releases only the button it pressed.
		Host.Touch(1, TouchPhase.Ended, Host.ScreenPoint(camera, crouch.transform.position));
		Host.Frame();
		Assert.True(shoot.shooting);
		Assert.False(crouch.shooting);
		Host.Touch(0, TouchPhase.Ended, Host.ScreenPoint(camera, shoot.transform.position));
		Host.Frame();
		Assert.False(shoot.shooting);
	}

	[Fact]
	public void Collectibles()
	{
		// The aim point starts 10 left of the first pickup, and after two frames the counter reads
		// 0 of 9.
		GameObject aimPoint = Blank("AimPoint", -10);
		aimPoint.tag = "PlayerAimPoint";
		BulletTrophiePickUp first = Script<BulletTrophiePickUp>("Bull1", 0);
		first.bullTroph = first.gameObject;
		first.bullTropAnim = Blank("Bull1Anim");
		first.bullobjectnum1 = true;
		BulletTrophiePickUp fifth = Script<BulletTrophiePickUp>("Bull5", 20);
		fifth.bullTroph = fifth.gameObject;
		fifth.bullTropAnim = Blank("Bull5Anim");
		fifth.bullobjectnum5 = true;
		TextMesh count = Text("BullTotal");
		count.gameObject.AddComponent<PickUpBulletTropText>();
		Host.Frame();
		Host.Frame();
		Assert.Equal("0/9", count.text);

		// At 2 units the pickup starts its animation. After 0.6 seconds its pref is stored, the
		// counter reads 1/9, the achievement is reported at 100 and the pickup is gone.
		aimPoint.transform.position = new Vector3(2, 0, 0);
		Host.Frame();
		Assert.True(first.bullTropAnim.animation.IsPlaying("GetBullTroph"));
		Host.Run(0.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("bullTroph1"));
		Assert.Equal("1/9", count.text);
		Assert.Equal(100, GameCenterBinding.reported["fp_1HiddenObj"]);
		Assert.False(first);

		// The fifth pickup at 20, reached from 19, stores its own pref and raises the count to
		// 2/9.
		aimPoint.transform.position = new Vector3(19, 0, 0);
		Host.Run(0.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("bullTroph5"));
		Assert.Equal("2/9", count.text);
		Assert.False(fifth);
	}

	[Fact]
	public void UndergroundSpotReportsItsAchievementOnce()
	{
		// The player starts 10 from the spot at the origin and reaches it at 5. The spot then
		// reports fp_underground and destroys itself, so there is no second report.
		GameObject player = Blank("Player", 10);
		player.tag = "Player";
		TrophyUnderground spot = Script<TrophyUnderground>("Underground");
		Host.Frame();
		Assert.Empty(GameCenterBinding.reported);
		player.transform.position = new Vector3(5, 0, 0);
		Host.Frame();
		Assert.Equal(100, GameCenterBinding.reported["fp_underground"]);
		Assert.False(spot);
	}

	[Fact]
	public void AnimatedTextures()
	{
		AnimatedTextures sheet = Script<AnimatedTextures>("Sheet");
		// Time advances in 0.05-second frames. With default settings, offset x and scale x are
		// both 1/24, so each frame takes one twenty-fourth of the texture width.
		Host.Run(2.55f, 0.05f);
		Assert.Equal(1f / 24, sheet.renderer.material.mainTextureOffset.x, 4);
		Assert.Equal(0f, sheet.renderer.material.mainTextureOffset.y, 4);
		Assert.Equal(1f / 24, sheet.renderer.material.mainTextureScale.x, 4);

		// On a 2 by 2 sheet each cell is half the texture in each direction, hence the 0.5 offset
		// below.
		sheet.uvAnimationTileX = 2;
		sheet.uvAnimationTileY = 2;
		sheet.framesPerSecond = 1;
		Host.Run(0.5f, 0.05f);
		// Time 3.05 s at one frame a second is frame 3 of 4: right column, second row, which is the
		// lower half of the texture.
		Assert.Equal(0.5f, sheet.renderer.material.mainTextureOffset.x, 4);
		Assert.Equal(0f, sheet.renderer.material.mainTextureOffset.y, 4);
	}

	[Fact]
	public void PurchasePopup()
	{
		// The popup is made a prefab and handed to S_Config. The shop script instantiates it on
		// its first frame, not on creation, then removes the banner and clears hasAdsLoaded.
		GameObject popup = Blank("PurchasePopUp");
		Host.MakePrefab(popup);
		S_Config.InAppPopUp = popup;
		S_Config.hasAdsLoaded = true;
		Script<ActivateInAppPurPopUp>("Shop");
		Assert.Null(GameObject.Find("PurchasePopUp(Clone)"));
		Host.Frame();
		Assert.NotNull(GameObject.Find("PurchasePopUp(Clone)"));
		Assert.True(AdBinding.bannerRemoved);
		Assert.False(S_Config.hasAdsLoaded);
	}
}
