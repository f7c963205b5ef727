/*
 * Tests for a side-scrolling player, its weapons and its creature powers, each built from bare
 * scene objects on the scripted Host clock. Every test starts from the reset statics of Scene's
 * constructor. Helpers assemble a scene (player with touch sticks, health target, cannon, bullet)
 * and run a frame so Start has run before the test acts. Tests then drive keys, touches and
 * presses through Host and check positions, PlayerPrefs values, the shared statics and
 * Counted.started, which counts prefab copies that reached the scene.
 */
using UnityEngine;
using Xunit;

/// <summary>Player movement, health, weapons and creature powers.</summary>
public class PlayerTests : Scene
{
	SidescrollControl frankie;
	Transform cameraPivot;
	Joystick right, jump, crouch, stick;

	/// <summary>
	/// Each stick's touch zone is 80 wide and sits at the given x. The callers space sticks 100
	/// apart, so no two zones overlap and a touch lands on one stick only.
	/// </summary>
	Joystick Stick(string tag, float x)
	{
		GameObject g = Blank(tag);
		g.tag = tag;
		Joystick j = g.AddComponent<Joystick>();
		j.touchZone = new Rect(x, 0, 80, 80);
		return j;
	}

	/// <summary>
	/// Touches the centre of the stick's zone, shifted right by dx, so tests can press off centre
	/// without knowing the zone's coordinates.
	/// </summary>
	void Touch(Joystick j, TouchPhase phase, int finger = 0, float dx = 0)
	{
		Host.Touch(finger, phase, j.touchZone.center + new Vector2(dx, 0));
	}

	/// <summary>
	/// Builds the eight touch sticks, the ground, the player and its parts, then runs one frame so
	/// the player's setup sees all of them. The camera pivot starts at 73 degrees so the movement
	/// test can watch it swing.
	/// </summary>
	void PlayerScene()
	{
		Blank("Controls1").tag = "Controls1";
		Blank("Controls2").tag = "Controls2";
		stick = Stick("toucheventunity", 0);
		Stick("touchEventUnity2", 100).name = "touchEventUnity2";
		crouch = Stick("touchCrouch", 200);
		jump = Stick("touchJump", 300);
		right = Stick("touchRight", 400);
		Stick("touchRightUp", 500);
		Stick("touchLeft", 600);
		Stick("touchLeftUp", 700);
		GameObject ground = Blank("Ground", 0, -1);
		ground.AddComponent<Collider>().size = new Vector3(400, 1, 10);
		ground.tag = "Ground";
		frankie = Script<SidescrollControl>("Frankie");
		frankie.tag = "Player";
		frankie.botTransform = Blank("Bot").transform;
		frankie.toAnimate = Blank("Rig").transform;
		frankie.jetPack1 = Blank("JetPack1").transform;
		frankie.jetPack1.gameObject.AddComponent<ParticleEmitter>();
		frankie.jetPack2 = Blank("JetPack2").transform;
		cameraPivot = frankie.theCamera = Blank("Camera").transform;
		cameraPivot.eulerAngles = new Vector3(0, 73, 0);
		Host.Frame();
	}

	[Fact]
	public void PlayerMovement()
	{
		PlayerScene();
		Host.Key("d", true);
		Host.Run(1);
		// Base running speed: one second holding d carries the player about 9 units right while it
		// stays at ground height.
		Assert.Equal(9, frankie.transform.position.x, 0);
		Assert.Equal(0, frankie.transform.position.y, 2);
		Assert.Equal(92, cameraPivot.eulerAngles.y, 1);
		Assert.Equal(270, frankie.botTransform.eulerAngles.y, 1);
		Assert.True(frankie.toAnimate.animation.IsPlaying("run"));
		Host.Key("d", false);

		SidescrollControl.extraSpeed = 4;
		float x = frankie.transform.position.x;
		Touch(right, TouchPhase.Began);
		Host.Run(1);
		// The expected 13 is the base 9 plus the 4 just put in extraSpeed.
		Assert.Equal(x + 13, frankie.transform.position.x, 0);
		Touch(right, TouchPhase.Ended);
		Host.Frame();

		x = frankie.transform.position.x;
		Host.Key("a", true);
		Host.Run(1);
		Assert.Equal(x - 13, frankie.transform.position.x, 0);
		Assert.InRange(cameraPivot.eulerAngles.y, 55, 60);
		Assert.Equal(90, frankie.botTransform.eulerAngles.y, 1);
		Host.Key("a", false);

		// Jump is held for two frames before release; the test expects the jet pack to be emitting
		// and the jump animation playing by then.
		Touch(jump, TouchPhase.Began);
		Host.Frame();
		Host.Frame();
		Touch(jump, TouchPhase.Ended);
		Assert.True(frankie.jetPack1.particleEmitter.emit);
		Assert.True(frankie.toAnimate.animation.IsPlaying("jump"));
		Host.Run(0.3f);
		Assert.True(frankie.transform.position.y > 1);
		Host.Run(0.6f);
		Assert.False(frankie.jetPack1.particleEmitter.emit);
		Host.Run(3);
		Assert.Equal(0, frankie.transform.position.y, 2);
		Assert.True(frankie.GetComponent<CharacterController>().isGrounded);
	}

	[Fact]
	public void CrouchStopsTheMoveAndTheSecondLayoutSticksGoUnused()
	{
		PlayerScene();
		// With no controls preference, the first-layout stick is expected to start inactive.
		Assert.False(stick.gameObject.active);
		Touch(crouch, TouchPhase.Began);
		Host.Frame();
		Host.Frame();
		Assert.True(frankie.crouch);
		Host.Key("d", true);
		float x = frankie.transform.position.x;
		Host.Run(0.5f);
		// While crouched, holding d is expected to leave x unchanged to three places. After
		// release, half a second of d must carry the player more than 3 units.
		Assert.Equal(x, frankie.transform.position.x, 3);
		Assert.True(frankie.toAnimate.animation.IsPlaying("crouch"));
		Touch(crouch, TouchPhase.Ended);
		Host.Run(0.5f);
		Assert.False(frankie.crouch);
		Assert.True(frankie.transform.position.x > x + 3);
	}

	[Fact]
	public void StickMovesThePlayerOnlyPastHalfwayInTheFirstLayout()
	{
		// Controls preference 1 selects the layout in which the first stick is active.
		PlayerPrefs.SetInt("controls", 1);
		PlayerScene();
		Assert.True(stick.gameObject.active);
		// An offset of 12 right of centre is expected to give no movement; the move to 36 then
		// gives the base 9 units per second.
		Touch(stick, TouchPhase.Began, 0, 12);
		Host.Run(0.5f);
		Assert.Equal(0, frankie.transform.position.x, 3);
		Host.Touch(0, TouchPhase.Moved, stick.touchZone.center + new Vector2(36, 0));
		Host.Run(1);
		Assert.Equal(9, frankie.transform.position.x, 0);
	}

	[Fact]
	public void PlayerIsKeptOnTheDepthPlane()
	{
		PlayerScene();
		// A z of 0.3 is expected to be pulled back to 0 in one frame, while -0.04 is left as is.
		frankie.transform.position = new Vector3(0, 0, 0.3f);
		Host.Frame();
		Assert.Equal(0, frankie.transform.position.z, 3);
		frankie.transform.position = new Vector3(0, 0, -0.04f);
		Host.Frame();
		Assert.Equal(-0.04f, frankie.transform.position.z, 3);
	}

	[Fact]
	public void ElevatorCarriesThePlayer()
	{
		PlayerScene();
		// The platform starts at x 6, y -1 under the entry trigger at x 5. The exit trigger waits
		// at y 20, and its renderer is expected to be hidden after the first frame.
		GameObject platform = Blank("Platform", 6, -1);
		platform.AddComponent<Collider>().size = new Vector3(4, 1, 4);
		Elevator on = Script<Elevator>("ElevatorOn", 5, 0.5f);
		on.gameObject.AddComponent<Collider>().isTrigger = true;
		on.platform = platform.transform;
		on.player = frankie.transform;
		ElevatorUnparent off = Script<ElevatorUnparent>("ElevatorOff", 5, 20);
		off.gameObject.AddComponent<Collider>().isTrigger = true;
		off.platform = platform.transform;
		off.player = frankie.transform;
		Host.Frame();
		Assert.False(off.renderer.enabled);

		Host.Key("d", true);
		Host.Run(0.6f);
		Host.Key("d", false);
		Assert.Same(platform.transform, frankie.transform.parent);
		// 25 steps of 0.4 lift the platform 10 units, so the parented player should rise from 0 to
		// 10.
		for (int i = 0; i < 25; i++)
		{
			platform.transform.Translate(0, 0.4f, 0);
			Host.Frame();
		}
		Assert.Equal(10, frankie.transform.position.y, 1);
		Assert.Same(platform.transform, frankie.transform.parent);
		// Another 10 units bring the player to y 20, into the exit trigger, which is expected to
		// unparent it.
		for (int i = 0; i < 25; i++)
		{
			platform.transform.Translate(0, 0.4f, 0);
			Host.Frame();
		}
		Assert.Null(frankie.transform.parent);
	}

	HealthScoreControl HealthScene()
	{
		HealthScoreControl health = Script<HealthScoreControl>("Frankie");
		health.gameObject.AddComponent<Collider>();
		// Each hit is expected to spawn a copy of this counted explosion prefab.
		health.explosion = Prefab("Explosion");
		Host.Frame();
		return health;
	}

	/// <summary>
	/// Places a trigger shot with the given tag at x on the target and runs a frame so the
	/// collision is handled before returning.
	/// </summary>
	GameObject Hit(string tag, float x = 0)
	{
		GameObject shot = Blank(tag + "Shot", x);
		shot.tag = tag;
		shot.AddComponent<Collider>().isTrigger = true;
		Host.Frame();
		return shot;
	}

	[Fact]
	public void PlayerHealth()
	{
		HealthScoreControl health = HealthScene();
		Assert.Equal(100, PlayerPrefs.GetInt("thePlayerHealth"));
		// Running total: 100 - 5 - 10 - 25 - 40 - 500 = -480, with one explosion per hit for 5
		// counted. Only Lazer and Squish shots are expected to survive their hit.
		foreach (var (tag, damage) in new[] { ("bullets", 5), ("enemyBullet2", 10), ("enemyBullet3", 25), ("Lazer", 40), ("Squish", 500) })
		{
			int before = PlayerPrefs.GetInt("thePlayerHealth");
			GameObject shot = Hit(tag);
			Assert.Equal(before - damage, PlayerPrefs.GetInt("thePlayerHealth"));
			Assert.Equal(tag == "Lazer" || tag == "Squish", (bool)shot);
			if (shot) Object.Destroy(shot);
			Host.Frame();
		}
		Assert.Equal(-480, PlayerPrefs.GetInt("thePlayerHealth"));
		Assert.Equal(5, Counted.started);
		Assert.True(HealthScoreControl.playerIsHit);

		// A shot with no damaging tag is expected to leave health unchanged.
		Hit("Untagged");
		Assert.Equal(-480, PlayerPrefs.GetInt("thePlayerHealth"));
	}

	[Fact]
	public void MedibotHealsOneEveryFiveSecondsUpToSeventyFiveWhileACreatureIsActive()
	{
		PlayerPrefs.SetInt("thePlayerHealth", 73);
		Script<Medibot>("Medibot");
		// Without an active creature six seconds bring no healing. Once active, 5.1 s gives one
		// point, and 20 more seconds stop at 75 instead of reaching 78.
		Host.Run(6);
		Assert.Equal(73, PlayerPrefs.GetInt("thePlayerHealth"));
		S_Config.b_creatureActive = true;
		Host.Run(5.1f);
		Assert.Equal(74, PlayerPrefs.GetInt("thePlayerHealth"));
		Host.Run(20);
		Assert.Equal(75, PlayerPrefs.GetInt("thePlayerHealth"));
	}

	[Fact]
	public void EachDeathIsCountedAndTheFortiethReportsTheAchievement()
	{
		// Starting at 38, the first death makes 39 and reports nothing; the second makes 40 and
		// reports 100 under the 40-deaths key.
		PlayerPrefs.SetInt("numberOfDeaths", 38);
		Script<TrophyDie>("Death");
		Host.Frame();
		Assert.Equal(39, PlayerPrefs.GetInt("numberOfDeaths"));
		Assert.Empty(GameCenterBinding.reported);
		Script<TrophyDie>("Death");
		Host.Frame();
		Assert.Equal(40, PlayerPrefs.GetInt("numberOfDeaths"));
		Assert.Equal(100, GameCenterBinding.reported["fp_40Deaths"]);
	}

	/// <summary>
	/// Set by Cannon and read by the weapon tests after it returns.
	/// </summary>
	GuiRightSideControl shootButton;
	TextMesh ammo;
	GameObject flash;

	/// <summary>
	/// Builds a cannon of type T with a shoot button, ammo text and muzzle flashes, using the
	/// second controls layout. The fields are set through dynamic so one helper serves each cannon
	/// type with these field names. A type lacking one fails at run time, not at compile time.
	/// </summary>
	T Cannon<T>(int rounds) where T : MonoBehaviour
	{
		PlayerPrefs.SetInt("controls", 1);
		shootButton = Script<GuiRightSideControl>("btnShoot");
		ammo = Text("Ammo");
		flash = Blank("Flash");
		T cannon = Script<T>("Cannon");
		dynamic d = cannon;
		d.btnShoot = shootButton.gameObject;
		d.textBoxAmmo = ammo.gameObject;
		d.textAmmo = rounds;
		d.muzzelFlash = flash;
		d.muzzelFlash2 = Blank("Flash2");
		d.Prefab = Prefab("Bullet", "bullets");
		d.theObject = Blank("Muzzle", 1, 1).transform;
		Host.Frame();
		return cannon;
	}

	[Fact]
	public void PlayerWeapons()
	{
		ShootButton button = Script<ShootButton>("ShootButton");
		button.Prefab = Prefab("Bullet", "bullets");
		button.theObject = Blank("Muzzle", 3, 2).transform;
		Host.Press(button.gameObject);
		// Positions are compared as strings, which round to one decimal place, so tiny float drift
		// does not fail the check.
		Assert.Equal(new Vector3(3, 2, 0).ToString(), button.Clone.position.ToString());
		Object.Destroy(button.Clone.gameObject);

		ShoulderCannon2 cannon = Cannon<ShoulderCannon2>(10);
		Assert.Equal("10", ammo.text);
		Assert.Equal(0, flash.renderer.material.color.a);
		// A press fires on the next frame: ammo drops to 9 and the flash turns opaque. The flash
		// fades within 0.1 s, and holding on to 0.3 s fires again to 8.
		Host.Press(shootButton.gameObject);
		Host.Frame();
		Assert.Equal("9", ammo.text);
		Assert.Equal(1, flash.renderer.material.color.a);
		Host.Run(0.1f);
		Assert.Equal(0, flash.renderer.material.color.a);
		Host.Run(0.2f);
		Assert.Equal("8", ammo.text);
		Host.Release(shootButton.gameObject);
		Host.Run(1);
		Assert.Equal("8", ammo.text);
		// Three counted copies: the ShootButton's bullet plus the two cannon rounds.
		Assert.Equal(3, Counted.started);
		Assert.True(S_Config.b_canMonsterShoot);
	}

	[Fact]
	public void BettieFiresOneRoundAfterALeadInAndCoolsDownForASecond()
	{
		// Bettie is expected to wait between 0.2 and 0.3 s before its first round. The fire flag
		// is still closed at 1.3 s, and a second round has gone by 1.8 s.
		ShoulderCannonBettie cannon = Cannon<ShoulderCannonBettie>(3);
		Host.Press(shootButton.gameObject);
		Host.Run(0.2f);
		Assert.Equal("3", ammo.text);
		Host.Run(0.1f);
		Assert.Equal("2", ammo.text);
		Host.Run(1);
		Assert.False(S_Config.b_canMonsterShoot);
		Host.Run(0.5f);
		Assert.Equal("1", ammo.text);
		Host.Release(shootButton.gameObject);
		Host.Run(2);
		Assert.Equal("1", ammo.text);
	}

	[Fact]
	public void CharlieFiresFourRoundsABurstAndNoneWithNoAmmo()
	{
		ShoulderCannonCharlie cannon = Cannon<ShoulderCannonCharlie>(4);
		Host.Press(shootButton.gameObject);
		// Four rounds are fired within 0.59 s, emptying the ammo. The flag reopens by 0.69 s, and
		// pressing again with no ammo spawns nothing.
		Host.Run(0.59f);
		Host.Release(shootButton.gameObject);
		Assert.Equal("0", ammo.text);
		Assert.Equal(4, Counted.started);
		Host.Run(0.1f);
		Assert.True(S_Config.b_canMonsterShoot);
		Host.Press(shootButton.gameObject);
		Host.Run(1);
		Assert.Equal(4, Counted.started);
		Assert.Equal(0, cannon.textAmmo);

		// Two rounds left make a burst of two.
		cannon.textAmmo = 2;
		Host.Run(1);
		Assert.Equal(6, Counted.started);
		Assert.Equal("0", ammo.text);
	}

	[Fact]
	public void ACannonWithNoAmmoLeavesTheFireGateOpen()
	{
		// Each cannon type gets an empty magazine and one short press, and the shared fire flag
		// must stay open afterwards.
		void Empty<T>() where T : MonoBehaviour
		{
			Cannon<T>(0);
			Host.Press(shootButton.gameObject);
			Host.Run(0.1f);
			Host.Release(shootButton.gameObject);
			Assert.True(S_Config.b_canMonsterShoot);
		}
		Empty<ShoulderCannon2>();
		Empty<ShoulderCannonBettie>();
		Empty<ShoulderCannonCharlie>();
	}

	[Fact]
	public void CannonsShareOneFireGate()
	{
		ShoulderCannon2 first = Cannon<ShoulderCannon2>(10);
		ShoulderCannonCharlie second = Script<ShoulderCannonCharlie>("Charlie");
		second.btnShoot = shootButton.gameObject;
		second.textBoxAmmo = Text("CharlieAmmo").gameObject;
		second.textAmmo = 8;
		second.muzzelFlash = Blank("CharlieFlash");
		second.Prefab = first.Prefab;
		second.theObject = first.theObject;
		Host.Frame();
		Host.Press(shootButton.gameObject);
		Host.Run(0.1f);
		Host.Release(shootButton.gameObject);
		Host.Run(1);
		// The first cannon goes from 10 to 8 and the second keeps its 8, so only one cannon is
		// expected to fire while both watch the same button.
		Assert.Equal(8, first.textAmmo);
		Assert.Equal(8, second.textAmmo);
	}

	/// <summary>
	/// bulletSpeed is a float on Bullet1TEST and an int on the other types, so the value is cast to
	/// match. A mismatched type would throw from the dynamic assignment. The first frame runs with
	/// the bullet at x -100, then it is placed at the origin so distances are measured from zero.
	/// </summary>
	Transform Shot<T>(string prefabName, float speed) where T : MonoBehaviour
	{
		GameObject bullet = Blank(prefabName);
		T script = bullet.AddComponent<T>();
		((dynamic)script).bulletSpeed = (dynamic)(typeof(T) == typeof(Bullet1TEST) ? (object)speed : (int)speed);
		((dynamic)script).explosion = Prefab("Explosion");
		bullet.AddComponent<Collider>().isTrigger = true;
		bullet.transform.position = new Vector3(-100, 0, 0);
		Host.Frame();
		bullet.transform.position = Vector3.zero;
		return bullet.transform;
	}

	[Fact]
	public void BulletsFlyAtTheirSpeedAndExplodeOnTheirTags()
	{
		Transform bullet = Shot<Bullet1>("Bullet1", 20);
		Host.Run(0.5f);
		// Speed 20 for 0.5 s gives x 10. The enemy at 10.5 is then within reach, the bullet is
		// expected to be gone, and its explosion is counted a frame later.
		Assert.Equal(10, bullet.position.x, 1);
		GameObject enemy = Blank("Enemy", 10.5f);
		enemy.tag = "Enemy1";
		enemy.AddComponent<Collider>();
		Host.Frame();
		Assert.False(bullet);
		Host.Frame();
		Assert.Equal(1, Counted.started);

		Transform forward = Shot<Bullet1TEST>("Bullet1TEST", 15);
		Host.Run(0.2f);
		// Bullet1TEST travels along z: 15 × 0.2 = 3.
		Assert.Equal(3, forward.position.z, 1);

		Transform knifeProof = Shot<Bullet6>("Bullet6", 0);
		GameObject knifes = Blank("Knifes");
		knifes.tag = "QueenKnifes";
		knifes.AddComponent<Collider>();
		Host.Frame();
		// Bullet6 is expected to survive touching the queen's knives.
		Assert.True(knifeProof);

		Transform enemyShot = Shot<EnemyBullet>("EnemyBullet", 0);
		enemyShot.position = new Vector3(50, 0, 0);
		GameObject player = Blank("Player", 50);
		player.tag = "Player";
		player.AddComponent<Collider>();
		Host.Frame();
		Assert.False(enemyShot);
	}

	[Fact]
	public void TickExplodeHidesItsTickAndExplosionsVanishAfterTwoSeconds()
	{
		GameObject tick = Blank("Tick", 30);
		tickExplode body = Script<tickExplode>("TickBody", 30);
		body.transform.parent = tick.transform;
		body.toDestroy = tick;
		body.explosion = Prefab("Explosion");
		body.explosion.gameObject.AddComponent<Explosion>();
		body.gameObject.AddComponent<Collider>().isTrigger = true;
		Host.Frame();
		GameObject ground = Blank("Ground", 30, -0.5f);
		ground.tag = "Ground";
		ground.AddComponent<Collider>();
		Host.Frame();
		// Touching the ground is expected to deactivate both the tick and its body. The explosion
		// clone appears a frame later and is gone after two seconds.
		Assert.False(tick.active);
		Assert.False(body.gameObject.active);
		Host.Frame();
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Host.Run(2);
		Assert.Null(GameObject.Find("Explosion(Clone)"));
	}

	[Fact]
	public void LazerStopperDestroysWhateverEntersIt()
	{
		LazerStopper stopper = Script<LazerStopper>("Stopper");
		stopper.gameObject.AddComponent<Collider>().isTrigger = true;
		stopper.explosion = Prefab("Explosion");
		GameObject lazer = Blank("Lazer", 0.5f);
		lazer.AddComponent<Collider>();
		Host.Frame();
		// Anything entering the stopper, here an untagged object, is expected to be destroyed,
		// with the explosion counted on the next frame.
		Assert.False(lazer);
		Host.Frame();
		Assert.Equal(1, Counted.started);
	}

	[Fact]
	public void CreaturePowers()
	{
		Mercury mercury = Script<Mercury>("Mercury");
		S_Config.b_creatureActive = true;
		Host.Frame();
		// Mercury sets extraSpeed to 4 while a creature is active. When the creature ends it
		// resets extraSpeed to 0 and deactivates itself.
		Assert.Equal(4, SidescrollControl.extraSpeed);
		S_Config.b_creatureActive = false;
		Host.Frame();
		Assert.Equal(0, SidescrollControl.extraSpeed);
		Assert.False(mercury.gameObject.active);

		ShieldGordon gordon = Script<ShieldGordon>("Gordon");
		S_Config.b_creatureActive = true;
		Host.Frame();
		// Gordon sets extraSpeed to -3, and destroying it restores 0.
		Assert.Equal(-3, SidescrollControl.extraSpeed);
		Object.Destroy(gordon.gameObject);
		Host.Frame();
		Assert.Equal(0, SidescrollControl.extraSpeed);

		ShieldBane bane = Script<ShieldBane>("Bane");
		bane.theShield = bane.gameObject;
		bane.textBoxLife = Text("BaneLife").gameObject;
		bane.textLife = 3;
		bane.gameObject.AddComponent<Collider>();
		// Bane starts at 3 life: enemyBullet1 takes it to 2, enemyBullet2 to 0, and the shield is
		// then deactivated.
		Hit("enemyBullet1", 0.2f);
		Assert.Equal("2", bane.textBoxLife.GetComponent<TextMesh>().text);
		Hit("enemyBullet2", 0.4f);
		Host.Frame();
		Assert.Equal(0, bane.textLife);
		Assert.False(bane.gameObject.active);

		ShieldWard ward = Script<ShieldWard>("Ward");
		ward.theShield = ward.gameObject;
		ward.textBoxLife = Text("WardLife").gameObject;
		ward.textLife = 2;
		// Ward loses one life about every second: 2 becomes 1 after 1.05 s and the shield is off
		// after 2.1 s.
		Host.Run(1.05f);
		Assert.Equal("1", ward.textBoxLife.GetComponent<TextMesh>().text);
		Host.Run(1.05f);
		Assert.False(ward.gameObject.active);
	}

	[Fact]
	public void ShieldBaneCountsNoHitsOnceItsLifeIsGone()
	{
		ShieldBane bane = Script<ShieldBane>("Bane");
		bane.theShield = Blank("Shield");
		bane.textBoxLife = Text("BaneLife").gameObject;
		bane.textLife = 2;
		bane.gameObject.AddComponent<Collider>();
		// From 2 life, the Lazer and enemyBullet3 hits together leave -3, and the shield turns
		// off. A later Ground-tagged hit must not lower it further.
		Hit("Lazer", 0.1f);
		Hit("enemyBullet3", 0.2f);
		Assert.Equal(-3, bane.textLife);
		Assert.False(bane.theShield.active);
		Hit("Ground", 0.3f);
		Assert.Equal(-3, bane.textLife);
	}
}
