using UnityEngine;
using Xunit;

/// <summary>The final boss, bosses 1 to 3 and the queen fight.</summary>
public class BossTests : Scene
{
	/// <summary>
	/// Tagged PlayerAimPoint in the constructor; scripts that hold it as thePlayerAimPoint react to
	/// its transform, as when moving it to x -39 starts boss 2 beside its trigger at -40.
	/// </summary>
	GameObject aim;

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test; static fields keep
	/// their values across instances, which is why the queen flags and the level score are reset
	/// here.
	/// </summary>
	public BossTests()
	{
		aim = Blank("AimPoint", -28, 67);
		aim.tag = "PlayerAimPoint";
		IniciateQueenBattle.nextStage1 = false;
		IniciateQueenBattle.isAtk = false;
		NextBtnCommunication.readyQueen = false;
		QueenSwipeDownOrGetStuck.doItOnce = false;
		QueenBossCheckForBossDeath.noReset = false;
		GuiScoreControl.theLevelScore = 0;
	}

	QueenBossHealth Health(string name, int life)
	{
		QueenBossHealth health = Script<QueenBossHealth>(name);
		health.enemyLife = life;
		return health;
	}

	/// <summary>
	/// The gun is its own turret and aim origin; activeDistance reads 0 before its boss's fight
	/// starts and 50 after, in each test that checks it.
	/// </summary>
	AlienScoutAim Aim(string name, float x, float y)
	{
		AlienScoutAim gun = Script<AlienScoutAim>(name, x, y);
		gun.turretPosition = gun.gameObject;
		gun.Prefab = Prefab("BossShot", "enemyBullet3");
		gun.theObject = gun.transform;
		return gun;
	}

	/// <summary>
	/// scoreToAdd 100 is the NewLevelScore that the boss 1 and boss 3 endings leave in the tests
	/// below.
	/// </summary>
	CheckForBossDeath Death(QueenBossHealth target)
	{
		CheckForBossDeath death = Script<CheckForBossDeath>("CheckForBossDeath");
		death.target = target;
		death.scoreToAdd = 100;
		return death;
	}

	Boss5 boss;
	ReleaseBigBoss release;

	/// <summary>
	/// Creates every object that the final boss script, its release script and the drop holder
	/// refer to; the boss's own object carries its QueenBossHealth, starting at 300 life.
	/// </summary>
	void FinalBossScene()
	{
		boss = Script<Boss5>("BigBoss");
		boss.target = boss.gameObject.AddComponent<QueenBossHealth>();
		boss.target.enemyLife = 300;
		boss.bigBossAiAim = Aim("BigBossGun", -6, 67);
		boss.boss = Blank("Boss");
		boss.bossRig = Blank("BossRig");
		boss.dropHolder = Blank("DropHolder");
		boss.dropTex = Blank("DropTex");
		boss.selfTeleport = Blank("SelfTeleport");
		boss.teleport1 = Blank("Teleport1"); boss.teleport2 = Blank("Teleport2"); boss.teleport3 = Blank("Teleport3");
		boss.teleport4 = Blank("Teleport4"); boss.teleport5 = Blank("Teleport5");
		boss.health1 = Blank("Health1"); boss.health2 = Blank("Health2"); boss.health3 = Blank("Health3"); boss.health4 = Blank("Health4");
		EnemyAi[] minions = new EnemyAi[8];
		GameObject[] holders = new GameObject[8], rigs = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			// Holders stand one unit apart along y 70, so holder i sits at x -20 + i: -20 for the
			// first, -13 for the eighth; each minion gets minMove -100 and maxMove 100.
			holders[i] = Blank("MiniHolder" + i, -20 + i, 70);
			rigs[i] = Blank("MiniRig" + i);
			minions[i] = holders[i].AddComponent<EnemyAi>();
			minions[i].animatedObject = rigs[i].transform;
			minions[i].maxMove = 100;
			minions[i].minMove = -100;
		}
		boss.miniEnemyTarget1 = minions[0]; boss.miniEnemyTarget2 = minions[1]; boss.miniEnemyTarget3 = minions[2]; boss.miniEnemyTarget4 = minions[3];
		boss.miniEnemyTarget5 = minions[4]; boss.miniEnemyTarget6 = minions[5]; boss.miniEnemyTarget7 = minions[6]; boss.miniEnemyTarget8 = minions[7];
		boss.miniEnemyHolder1 = holders[0]; boss.miniEnemyHolder2 = holders[1]; boss.miniEnemyHolder3 = holders[2]; boss.miniEnemyHolder4 = holders[3];
		boss.miniEnemyHolder5 = holders[4]; boss.miniEnemyHolder6 = holders[5]; boss.miniEnemyHolder7 = holders[6]; boss.miniEnemyHolder8 = holders[7];
		boss.miniEnemyRig1 = rigs[0]; boss.miniEnemyRig2 = rigs[1]; boss.miniEnemyRig3 = rigs[2]; boss.miniEnemyRig4 = rigs[3];
		boss.miniEnemyRig5 = rigs[4]; boss.miniEnemyRig6 = rigs[5]; boss.miniEnemyRig7 = rigs[6]; boss.miniEnemyRig8 = rigs[7];
		release = Script<ReleaseBigBoss>("ReleaseBigBoss");
		release.thePlayerAimPoint = aim;
		release.target = boss;
		release.bigBoss = boss.boss;
		release.lazerObj = Blank("Lazer", 0, 80);
		release.dropHolder = boss.dropHolder;
		release.bossRig = boss.bossRig;
		release.dropBossTex = Blank("DropBossTex");
		release.dropBossColider = Blank("DropBossColider");
		FinalBossDropHolder holder = boss.dropHolder.AddComponent<FinalBossDropHolder>();
		holder.target = boss;
	}

	[Fact]
	public void FinalBoss()
	{
		// As the last run of the fight left them.
		Boss5.jump1 = true;
		Boss5.jump2 = true;
		FinalBossScene();
		CheckForBossDeath death = Death(boss.target);
		death.boss5 = true;
		Host.Frame();
		Assert.True(boss.boss.animation.IsPlaying("DropBossBot"));
		Assert.False(boss.teleport1.active);
		Assert.Equal(0, boss.bigBossAiAim.activeDistance);
		// Positions are compared as printed strings, so they match to the digits Vector3 prints,
		// not to the exact float.
		Host.Run(3.1f);
		Assert.Equal(50, boss.bigBossAiAim.activeDistance);
		Assert.Equal(new Vector3(-6.69374f, 67.54426f, 0).ToString(), boss.transform.position.ToString());
		Host.Run(6.5f);
		Assert.Equal(new Vector3(-35.35456f, 75.40294f, 0).ToString(), boss.transform.position.ToString());
		Assert.True(Counted.started > 0);

		// First jump at 200: it heals 50 once, and the first minion wave comes.
		boss.target.enemyLife = 200;
		// 200 + 50 = 250 after 6.1 s is the single heal; the gun is back at 0 while the jump runs.
		Host.Run(6.1f);
		Assert.Equal(250, boss.target.enemyLife);
		Assert.Equal(0, boss.bigBossAiAim.activeDistance);
		Host.Run(4);
		Assert.Equal(new Vector3(-21.09181f, 67.36631f, 0).ToString(), boss.transform.position.ToString());
		Assert.True(boss.enemyInAir);
		Assert.Equal(1, boss.numJump);
		Assert.True(boss.miniEnemyHolder1.active && boss.health2.active);
		Assert.False(boss.miniEnemyHolder5.active);

		// The laser, under the player, drops it back down, once even if the player moves on to
		// the next zone during the drop.
		Host.Run(15.4f);
		Assert.True(release.dropBossColider.active);
		// Moving the aim from x -28 to -20 partway through the drop is the zone change named
		// above.
		aim.transform.position = new Vector3(-20, 67, 0);
		Host.Run(1.6f);
		Assert.True(release.dropBossTex.active);
		Assert.True(boss.boss.animation.IsPlaying("DropBossTexture"));
		Host.Run(3.2f);
		Assert.False(boss.enemyInAir);
		Assert.Equal(50, boss.bigBossAiAim.activeDistance);
		// After the drop, the life for the next jump reads 100, the value the second jump below is
		// set off with.
		Assert.Equal(100, boss.lifeToJumpOn);
		Assert.False(Boss5.jump1 || Boss5.jump2);

		// Second jump at 100 brings the second wave and no heal.
		boss.target.enemyLife = 100;
		Host.Run(10.5f);
		Assert.Equal(2, boss.numJump);
		Assert.Equal(100, boss.target.enemyLife);
		Assert.True(boss.miniEnemyHolder5.active && boss.health4.active);

		// Seeded at 1000, NewLevelScore reads 3500 one frame after the life hits 0, so this ending
		// adds 2500 to it.
		PlayerPrefs.SetInt("NewLevelScore", 1000);
		boss.target.enemyLife = 0;
		Host.Frame();
		Assert.Equal(3500, PlayerPrefs.GetInt("NewLevelScore"));
		Assert.Equal("0009|", PlayerPrefs.GetString(S_Config.gameName + "sup"));
		Assert.Equal(new[] { "Boss 5" }, FlurryBinding.endedEvents);
		// The achievement report, the next level name and the switch to the loading scene are
		// checked after a 2.1 s wait, not on the death frame.
		Host.Run(2.1f);
		Assert.Equal(100, GameCenterBinding.reported["fp_amElam"]);
		Assert.Equal("Movie4", S_WaitForLevelToLoad.levelToLoad);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	[Fact]
	public void FinalBossColourFollowsItsLife()
	{
		FinalBossScene();
		boss.lifeToJumpOn = -1;
		boss.target.enemyLife = 150;
		Host.Run(3.7f);
		Assert.True(boss.animation.IsPlaying("BigBoss_LowHealthYellow"));
		boss.target.enemyLife = 40;
		Host.Run(6);
		Assert.True(boss.animation.IsPlaying("BigBoss_LowHealthRed"));
	}

	[Fact]
	public void BossesOneToThree()
	{
		// Boss 1 begins on the last line of its talk.
		Boss1 boss1 = Script<Boss1>("Boss1");
		boss1.bossAiAim = Aim("Boss1Gun", -20, 67);
		NextBtnCommunication next = Script<NextBtnCommunication>("BtnNext");
		next.txt = Text("Txt").gameObject;
		next.convoTex = Blank("ConvoTex");
		next.hit = Blank("NextHit");
		next.moveButton = Blank("Move"); next.aimButton = Blank("Aim");
		next.button1 = Blank("B1"); next.button2 = Blank("B2"); next.button3 = Blank("B3");
		next.button4 = Blank("B4"); next.button5 = Blank("B5"); next.button6 = Blank("B6");
		next.targetBoss1 = boss1;
		// Before the press, one frame and a second of play leave the gun at 0 and Counted.started
		// at 0; pressing with talkNext at 74 turns the gun to 50 within the press itself, and 0.3
		// s later Counted.started is 2.
		Host.Frame();
		Assert.Equal(0, boss1.bossAiAim.activeDistance);
		Host.Run(1);
		Assert.Equal(0, Counted.started);
		PlayerPrefs.SetInt("talkNext", 74);
		Host.Press(next.gameObject);
		Assert.Equal(50, boss1.bossAiAim.activeDistance);
		Assert.True(next.audio.isPlaying);
		Host.Run(0.3f);
		Assert.Equal(2, Counted.started);

		// Boss 2 begins at its trigger.
		Boss2 boss2 = Script<Boss2>("Boss2");
		boss2.bossAiAim = Aim("Boss2Gun", -60, 67);
		IniciateBossBatlle start2 = Script<IniciateBossBatlle>("Iniciate2");
		start2.thePlayerAimPoint = aim;
		start2.audioObject = Blank("Music");
		start2.boss = boss2.gameObject;
		// The trigger at x -40 is one unit from the aim's later x of -39; the frame before that
		// move shows the fight not yet started.
		start2.talkTrigger = Blank("Trigger2", -40, 67);
		start2.target2 = boss2;
		start2.boss2 = true;
		Host.Frame();
		Assert.Equal(0, boss2.bossAiAim.activeDistance);
		aim.transform.position = new Vector3(-39, 67, 0);
		Host.Frame();
		Assert.Equal(50, boss2.bossAiAim.activeDistance);
		Assert.True(start2.audioObject.audio.isPlaying);
		// A destroyed Object converts to false through its implicit bool operator, so this passes
		// once the trigger is destroyed.
		Assert.False(start2.talkTrigger);
		// Standard error is swapped for a StringWriter for one frame and put back before the
		// assert, so the check is that the frame after the start writes nothing there.
		System.IO.TextWriter stderr = System.Console.Error;
		System.IO.StringWriter errors = new System.IO.StringWriter();
		System.Console.SetError(errors);
		Host.Frame();
		System.Console.SetError(stderr);
		Assert.Equal("", errors.ToString());

		// Boss 3 heals once when low, and then its lasers track and fire.
		Boss3 boss3 = Script<Boss3>("Boss3");
		boss3.bossAiAim = Aim("Boss3Gun", 10, 0);
		// With 10 taken per bullets10 hit, 8 shots bring 130 to 50, the heal lifts it to 100, and
		// 6 more shots leave 40.
		boss3.target = Health("Boss3Health", 130);
		// The target sits at x 25 with a default unit box, ten units past x 15, where the aim
		// waits.
		boss3.target.transform.position = new Vector3(25, 0, 0);
		boss3.target.gameObject.AddComponent<Collider>();
		IniciateBossBatlle start3 = Script<IniciateBossBatlle>("Iniciate3");
		start3.thePlayerAimPoint = aim;
		start3.audioObject = start2.audioObject;
		start3.boss = boss3.gameObject;
		start3.talkTrigger = Blank("Trigger3", 15, 0);
		start3.target = boss3;
		start3.boss3 = true;
		LazerScript tracker = Script<LazerScript>("Lazer", 0, 10);
		tracker.thePlayerAimPoint = aim;
		tracker.target = boss3.target;
		LazerScriptonLazerShot shot = Script<LazerScriptonLazerShot>("LazerShot");
		shot.target = boss3;
		shot.lazerObj = tracker.gameObject;
		tracker.target2 = shot;
		ShootButton gun = Script<ShootButton>("BtnShoot");
		gun.theObject = aim.transform;
		gun.Prefab = Prefab("Bullet10", "bullets10");
		gun.Prefab.gameObject.AddComponent<Bullet1>().bulletSpeed = 20;
		gun.Prefab.gameObject.AddComponent<Collider>().isTrigger = true;
		// Each shot is one press followed by one frame, so Fire(8) takes 8 frames.
		void Fire(int shots) { for (int i = 0; i < shots; i++) { Host.Press(gun.gameObject); Host.Frame(); } }
		aim.transform.position = new Vector3(15, 0, 0);
		Host.Frame();
		Assert.Equal(50, boss3.bossAiAim.activeDistance);
		Fire(8);
		// Up to 100 frames let the eight bullets reach the target; the loop ends as soon as life
		// is down to 50.
		for (int i = 0; i < 100 && boss3.target.enemyLife > 50; i++) Host.Frame();
		Assert.Equal(50, boss3.target.enemyLife);
		// The heal shows over two frames: healed is set on the next frame, and the life reads 100
		// only on the one after.
		Host.Frame();
		Assert.True(boss3.healed);
		Assert.Equal(15, tracker.transform.position.x);
		Host.Frame();
		Assert.Equal(100, boss3.target.enemyLife);
		Fire(6);
		Host.Run(1.5f);
		Assert.Equal(40, boss3.target.enemyLife);
		Host.Run(11);
		Assert.True(tracker.animation.IsPlaying("ReadyLazer"));
		Assert.True(shot.animation.IsPlaying("ShootLazerTop"));
		aim.transform.position = new Vector3(0, 0, 0);
		Host.Run(11);
		Assert.Equal(0, tracker.transform.position.x);
		Assert.True(shot.animation.IsPlaying("ShootLazerMedium"));

		CheckForBossDeath death = Death(boss3.target);
		death.boss3 = true;
		// Level 7 and a level score of 4200 set the keys the ending saves under, gameName +
		// 0level7score and gameName + 0level7time.
		S_Config.currentLevel = 7;
		GuiScoreControl.theLevelScore = 4200;
		boss3.target.enemyLife = 0;
		Host.Frame();
		Assert.Equal(100, PlayerPrefs.GetInt("NewLevelScore"));
		Assert.Equal(new[] { "Boss 3" }, FlurryBinding.endedEvents);
		Host.Run(2.1f);
		Assert.Equal(100, GameCenterBinding.reported["fp_kekrall"]);
		Assert.Equal(4200, PlayerPrefs.GetInt(S_Config.gameName + "0level7score"));
		// The Run calls in this test add up to 1 + 0.3 + 1.5 + 11 + 11 = 24.8 s before the death,
		// so a saved time of at least 24 is expected.
		Assert.True(PlayerPrefs.GetInt(S_Config.gameName + "0level7time") >= 24);
		Assert.Equal(0, GuiScoreControl.theLevelScore);
		Assert.Equal("Stages", S_WaitForLevelToLoad.levelToLoad);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	[Fact]
	public void BossDeathRunsOnceAndOnlyForItsOwnFlag()
	{
		QueenBossHealth life = Health("BossHealth", 0);
		CheckForBossDeath first = Death(life);
		first.boss1 = true;
		first.boss3 = true;
		CheckForBossDeath fourth = Death(life);
		fourth.boss4 = true;
		// The first script has both boss1 and boss3 set and the second has boss4, yet only one
		// ending shows: one score of 100, one ended event, Boss 1, and one reported key.
		Host.Run(2.1f);
		Assert.Equal(100, PlayerPrefs.GetInt("NewLevelScore"));
		Assert.Equal(new[] { "Boss 1" }, FlurryBinding.endedEvents);
		Assert.Equal(new[] { "fp_enotac" }, GameCenterBinding.reported.Keys);
	}

	IniciateQueenBattle queen;
	QueenBlock block;
	QueenSwipeDownOrGetStuck swipe;
	TextMesh line;

	/// <summary>
	/// Block, swipe and queen hold each other both ways, so the scene is usable only after the last
	/// three assignments.
	/// </summary>
	void QueenScene()
	{
		// The aim starts at x -20, away from the queen at the origin; tests move it to -4 to start
		// her slide-in and to 4 to come within range.
		aim.transform.position = new Vector3(-20, 0, 0);
		QueenBossHealth health = Health("QueenBulb", 300);
		health.gameObject.AddComponent<Collider>();
		queen = Script<IniciateQueenBattle>("IniciateQueen", 0, 0);
		queen.queen = Blank("Queen");
		queen.queenRig = Blank("QueenRig");
		queen.thePlayerAimPoint = aim;
		queen.thisObj = queen.gameObject;
		queen.audioObject = Blank("QueenMusic");
		queen.ableHitQueenTrigger = Blank("HitQueenTrigger");
		queen.targetHealth = health;
		queen.hudMove1 = Blank("HudMove1"); queen.hudMove2 = Blank("HudMove2"); queen.hudMove3 = Blank("HudMove3");
		queen.hudMove4 = Blank("HudMove4"); queen.hudMove5 = Blank("HudMove5"); queen.hudJump = Blank("HudJump");
		queen.hudShoot = Blank("HudShoot"); queen.hudWeapon1 = Blank("HudWeapon1"); queen.hudWeapon2 = Blank("HudWeapon2");
		queen.hudCreature = Blank("HudCreature");
		queen.Prefab = Prefab("QueenSpit", "enemyBullet2");
		queen.Prefab2 = queen.Prefab;
		queen.theObject = queen.transform;
		queen.theObject2 = queen.transform;
		line = Text("Txt");
		line.gameObject.AddComponent<CommunicationControl>();
		Communication talk = queen.targetStartTalk = Script<Communication>("HUD");
		talk.talkTrigger = Blank("NoTrigger", 1000, 1000);
		talk.convoTex = Blank("ConvoTex"); talk.frankTex = Blank("FrankTex"); talk.sciTex = Blank("SciTex"); talk.txt = line.gameObject;
		talk.moveButton = queen.hudMove1; talk.aimButton = queen.hudMove2; talk.button1 = queen.hudMove3; talk.button2 = queen.hudMove4;
		talk.button3 = queen.hudMove5; talk.button4 = queen.hudJump; talk.button5 = queen.hudShoot; talk.button6 = queen.hudCreature;
		block = Script<QueenBlock>("QueenBlock", 3, 0);
		// A 4-unit box around x 3 spans x 1 to 5, so the bullet placed at 2 in the block test lies
		// inside it.
		block.gameObject.AddComponent<Collider>().size = new Vector3(4, 4, 4);
		block.queenRig = queen.queenRig;
		block.target2 = queen;
		block.targetHealth = health;
		block.inciateObject = Blank("IniciateObject");
		block.Prefab = queen.Prefab;
		block.theObject = queen.transform;
		swipe = Script<QueenSwipeDownOrGetStuck>("QueenSwipe");
		swipe.queen = queen.queen;
		swipe.queenRig = queen.queenRig;
		swipe.thePlayerAimPoint = aim;
		swipe.thisObj = swipe.gameObject;
		swipe.target = block;
		swipe.target2 = queen;
		swipe.targetHealth = health;
		swipe.iniciateQueen = block.inciateObject;
		swipe.hitDownKillBox = Blank("KillBox");
		swipe.distanceNumberNear = 3;
		swipe.distanceNumberFar = 4;
		block.target = swipe;
		queen.target1 = block;
		queen.target2 = swipe;
	}

	[Fact]
	public void QueenFight()
	{
		QueenScene();
		QueenBossCheckForBossDeath death = Script<QueenBossCheckForBossDeath>("QueenDeath");
		death.thePlayerAimPoint = aim;
		death.targetQueen = queen.targetHealth;
		death.targetInciate = queen;
		death.talkTrigger = Blank("QueenTalkTrigger");
		death.audioObject = queen.audioObject;
		death.blackOut = Blank("BlackOut");
		death.setLazOff = Blank("LazOff");
		death.changeItem = Blank("ChangeItem");
		death.txt = Blank("PierceText");
		death.hudMove1 = queen.hudMove1; death.hudMove2 = queen.hudMove2; death.hudMove3 = queen.hudMove3;
		death.hudMove4 = queen.hudMove4; death.hudMove5 = queen.hudMove5; death.hudJump = queen.hudJump;
		death.hudShoot = queen.hudShoot; death.hudWeapon1 = queen.hudWeapon1; death.hudWeapon2 = queen.hudWeapon2;
		death.hudCreature = queen.hudCreature;
		Host.Frame();
		Assert.False(queen.ableHitQueenTrigger.active);

		aim.transform.position = new Vector3(-4, 0, 0);
		Host.Frame();
		Assert.True(queen.queen.animation.IsPlaying("QueenBossSlideIn"));
		Assert.Equal(new Vector3(50, 0, 0).ToString(), queen.hudShoot.transform.position.ToString());
		Host.Run(5.1f);
		Assert.StartsWith("PROFESSOR: \n\n“Be careful Pain, that is the alien queen!!!", line.text);
		Assert.Equal(12, queen.distanceNumberNear);
		Host.Run(6);
		Assert.True(queen.ableHitQueenTrigger.active);

		// After the last line of talk she attacks, a spit or a swipe, once the player comes in range.
		NextBtnCommunication.readyQueen = true;
		aim.transform.position = new Vector3(4, 0, 0);
		bool attacked = false;
		// Polls up to 500 frames and stops on the first one where the static isAtk is set.
		for (int i = 0; i < 500 && !attacked; i++)
		{
			Host.Frame();
			attacked = IniciateQueenBattle.isAtk;
		}
		Assert.True(attacked);
		Assert.True(queen.queenRig.animation.IsPlaying("Spit") || queen.queenRig.animation.IsPlaying("AtkSwipe"));

		// Bullets on her bulb lower her life.
		GameObject bullet = Blank("Bullet", 0.5f);
		bullet.tag = "bullets20";
		bullet.AddComponent<Collider>().isTrigger = true;
		// A bullet tagged bullets20 costs her bulb 20: 300 becomes 280 after 0.2 s.
		Host.Run(0.2f);
		Assert.Equal(280, queen.targetHealth.enemyLife);

		queen.targetHealth.enemyLife = 0;
		// 15 s after life 0, the death script has run through: the pierce pref is 1, its message
		// is saved, and the death talk trigger is destroyed and reads false.
		Host.Run(15);
		Assert.True(queen.isDead);
		Assert.Equal(1, PlayerPrefs.GetInt("Peirce"));
		Assert.Equal("           *You aquired the 'PIERCE' creature*              ", PlayerPrefs.GetString("communication"));
		Assert.Equal(new Vector3(0, 50, 0).ToString(), queen.hudShoot.transform.position.ToString());
		Assert.False(death.talkTrigger);
		Assert.True(Counted.started >= 4);
	}

	[Fact]
	public void QueenWhoDiesWhileASpitWaitsStillDies()
	{
		QueenScene();
		Host.Frame();
		aim.transform.position = new Vector3(-4, 0, 0);
		Host.Run(11.2f);
		NextBtnCommunication.readyQueen = true;
		aim.transform.position = new Vector3(4, 0, 0);
		IniciateQueenBattle.atkOrSpit = 0;
		// atkOrSpit is set back to 0 before every frame, so the loop ends only on a frame that
		// itself sets a value from 1 to 6; the life then drops to 0 while that attack is under
		// way.
		for (int i = 0; i < 2000 && !(IniciateQueenBattle.atkOrSpit >= 1 && IniciateQueenBattle.atkOrSpit <= 6); i++)
		{
			IniciateQueenBattle.atkOrSpit = 0;
			Host.Frame();
		}
		Assert.InRange(IniciateQueenBattle.atkOrSpit, 1, 6);
		queen.targetHealth.enemyLife = 0;
		Host.Run(3.5f);
		Assert.False(IniciateQueenBattle.isAtk);
		Assert.True(queen.isDead);
	}

	[Fact]
	public void QueenBlocksABulletThenReleasesWithASpit()
	{
		QueenScene();
		Host.Frame();
		GameObject bullet = Blank("Bullet", 2);
		bullet.tag = "bullets";
		bullet.AddComponent<Collider>().isTrigger = true;
		Host.Frame();
		Host.Frame();
		Assert.True(block.isBlocking);
		Assert.True(queen.queenRig.animation.IsPlaying("Block"));
		Assert.False(block.inciateObject.active);
		// HoldBlock shows 0.6 s after the block and ReleaseBlock 4.1 s after that; 2.1 s later the
		// block has ended, with inciateObject back on and Counted.started at 5.
		Host.Run(0.6f);
		Assert.True(queen.queenRig.animation.IsPlaying("HoldBlock"));
		Host.Run(4.1f);
		Assert.True(queen.queenRig.animation.IsPlaying("ReleaseBlock"));
		Host.Run(2.1f);
		Assert.Equal(5, Counted.started);
		Assert.False(block.isBlocking);
		Assert.True(block.inciateObject.active);
	}

	[Fact]
	public void QueenLifeShowsItsBandAfterEachHit()
	{
		QueenBossHealth bulb = Health("Bulb", 152);
		bulb.gameObject.AddComponent<Collider>();
		Host.Frame();
		Assert.Equal(Color.green.ToString(), bulb.renderer.material.color.ToString());
		// Each tag costs its own amount: 152 to 151 for bullets (1), to 147 for bullets2 (4), to
		// 140 for bullets3 (7), to 130 for bullets10 (10), and Ground costs nothing.
		foreach (var (tag, life) in new[] { ("bullets", 151), ("bullets2", 147), ("bullets3", 140), ("bullets10", 130), ("Ground", 130) })
		{
			GameObject bullet = Blank("Bullet" + tag, 0.5f);
			bullet.tag = tag;
			bullet.AddComponent<Collider>().isTrigger = true;
			Host.Frame();
			// A hit flashes the bulb white on the frame it lands; Ground brings no hit, so it is
			// not checked.
			if (tag != "Ground") Assert.Equal(Color.white.ToString(), bulb.renderer.material.color.ToString());
			Host.Run(0.12f);
			Assert.Equal(life, bulb.enemyLife);
			// Each bullet is destroyed before the next is made, so only one touches the bulb at a
			// time.
			Object.Destroy(bullet);
		}
		Host.Run(1);
		Assert.Equal(Color.yellow.ToString(), bulb.renderer.material.color.ToString());
		// Setting life to 400 and the colour to white by hand leaves the bulb white a second
		// later, since no hit came.
		bulb.enemyLife = 400;
		bulb.renderer.material.color = Color.white;
		Host.Run(1);
		Assert.Equal(Color.white.ToString(), bulb.renderer.material.color.ToString());
	}
}
