/*
 * Drives enemy and turret scripts through simulated frames and checks where they end up, which way
 * they face and which animations play. Each test places its enemies along x with Script and Blank,
 * sets their public fields, then advances time with Host.Frame for one step or Host.Run for a span
 * of seconds. Positions are judged against the tagged aim point the constructor leaves at the
 * origin, so moving that point is how a test brings the player into or out of an enemy's reach.
 */
using UnityEngine;
using Xunit;

/// <summary>Enemies that face, patrol, close in or back away, and turrets that aim and fire.</summary>
public class EnemyTests : Scene
{
	GameObject aim;

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with its own aim point at
	/// the origin. Only QueenSpit is handed the point directly; the other enemies get no reference
	/// to it, so the PlayerAimPoint tag is what ties them to it.
	/// </summary>
	public EnemyTests()
	{
		aim = Blank("AimPoint");
		aim.tag = "PlayerAimPoint";
	}

	[Fact]
	public void Enemies()
	{
		// The soldier starts at 10, inside its patrol span of 8 to 12. The aim point is 10 units
		// away, beyond its activeDistance of 3, so the soldier patrols.
		EnemyAi soldier = Script<EnemyAi>("Soldier", 10);
		soldier.animatedObject = Blank("SoldierRig").transform;
		soldier.canPatrol = true;
		soldier.minMove = 8;
		soldier.maxMove = 12;
		soldier.MoveSpeed = 4;
		soldier.activeDistance = 3;
		AlienScout scout = Script<AlienScout>("Scout", 15);
		scout.attackMoveToward = true;
		scout.MoveSpeed = 5;
		AlienSpider spider = Script<AlienSpider>("Spider", -6);
		spider.animatedBody = Blank("SpiderRig");
		spider.attackMoveAway = true;
		spider.MoveSpeed = 5;
		spider.minMove = -10;
		spider.maxMove = 0;
		AlienTickAi tick = Script<AlienTickAi>("Tick", -12);
		tick.animtedTick = Blank("TickRig");
		tick.attackMoveToward = true;
		tick.minMove = -20;
		tick.maxMove = 20;
		Host.Frame();

		Host.Run(0.4f);
		Assert.Equal(11.7f, soldier.transform.position.x, 1);
		Assert.True(soldier.animatedObject.animation.IsPlaying("Walk"));
		// At 4 units a second from 11.7, the soldier would pass 12 within a tenth of a second.
		// Finding it between 10 and 11 half a second later means it turned at the end of its span,
		// which is why forward.z is now -1.
		Host.Run(0.5f);
		Assert.InRange(soldier.transform.position.x, 10, 11);
		Assert.Equal(-1, soldier.transform.forward.z, 3);
		Host.Run(1);

		// Starting 15 units out, the scout closes on the aim point and settles near 8 units away.
		Assert.InRange(scout.transform.position.x, 7.9f, 10.2f);
		Assert.Equal(-1, scout.transform.forward.z, 3);
		Host.Run(2);
		Assert.InRange(scout.transform.position.x, 7.8f, 8.2f);

		// The spider backs away from the origin until it reaches its minMove of -10, facing +z.
		Assert.InRange(spider.transform.position.x, -10.11f, -9.99f);
		Assert.True(spider.animatedBody.animation.IsPlaying("spiderWalk"));
		Assert.Equal(1, spider.transform.forward.z, 3);

		Assert.InRange(tick.transform.position.x, -4, 0);
		Assert.True(tick.animtedTick.animation.IsPlaying("tickJump"));
	}

	[Fact]
	public void SoldierStandsToAttackOnceThePlayerIsNearOnItsLeft()
	{
		EnemyAi soldier = Script<EnemyAi>("Soldier", 5);
		soldier.animatedObject = Blank("SoldierRig").transform;
		soldier.canPatrol = true;
		soldier.minMove = 0;
		soldier.maxMove = 10;
		soldier.MoveSpeed = 1;
		soldier.activeDistance = 6;
		Host.Frame();
		Assert.False(soldier.canPatrol);
		Assert.True(soldier.animatedObject.animation.IsPlaying("StandUp"));
		float x = soldier.transform.position.x;
		Host.Run(1);
		Assert.Equal(x, soldier.transform.position.x, 3);
	}

	[Fact]
	public void SoldierClosesInOrBacksAwayOnlyWithinItsDistance()
	{
		// Both movers are 5 units from the aim point, within their activeDistance of 6. At speed 2
		// for 0.5 seconds each covers 1 unit: toward goes from 5 to 4 and away from -5 to -6. Idle
		// is 20 out, beyond 6, and does not move.
		EnemyAi toward = Script<EnemyAi>("Toward", 5);
		toward.attackMoveToward = true;
		toward.MoveSpeed = 2;
		toward.activeDistance = 6;
		EnemyAi away = Script<EnemyAi>("Away", -5);
		away.attackMoveAway = true;
		away.MoveSpeed = 2;
		away.activeDistance = 6;
		EnemyAi idle = Script<EnemyAi>("Idle", 20);
		idle.attackMoveToward = true;
		idle.MoveSpeed = 2;
		idle.activeDistance = 6;
		Host.Run(0.5f);
		Assert.Equal(4, toward.transform.position.x, 1);
		Assert.Equal(-6, away.transform.position.x, 1);
		Assert.Equal(20, idle.transform.position.x, 3);
	}

	[Fact]
	public void ScoutStopsClosingInsideEightAndBacksAwayUpToTwenty()
	{
		// Near is 7 units out, already inside 8, so it holds still. Shy starts 19 out and backs
		// away only until it is about 20 out, then stays there through a second run.
		AlienScout near = Script<AlienScout>("Near", -7);
		near.attackMoveToward = true;
		near.MoveSpeed = 5;
		AlienScout shy = Script<AlienScout>("Shy", -19);
		shy.attackMoveAway = true;
		shy.MoveSpeed = 5;
		Host.Run(1);
		Assert.Equal(-7, near.transform.position.x, 3);
		Assert.InRange(shy.transform.position.x, -20.2f, -20);
		Host.Run(1);
		Assert.InRange(shy.transform.position.x, -20.2f, -20);
	}

	[Fact]
	public void TickJumpsOnceWithinFourUnitsAndKeepsItsSpeed()
	{
		AlienTickAi tick = Script<AlienTickAi>("Tick", 10);
		tick.animtedTick = Blank("TickRig");
		tick.attackMoveToward = true;
		tick.minMove = -20;
		tick.maxMove = 20;
		Host.Frame();
		// After the first frame, MoveSpeed holds a value from 1 to 4, and the test keeps it for
		// comparison.
		int speed = tick.MoveSpeed;
		Assert.InRange(speed, 1, 4);
		Assert.False(tick.animtedTick.animation.IsPlaying("tickJump"));
		// At x = 3 the tick is within 4 units of the aim point, which sets off the jump; one frame
		// later its speed is five times the kept value.
		tick.transform.position = new Vector3(3, 0, 0);
		Host.Frame();
		Assert.True(tick.animtedTick.animation.IsPlaying("tickJump"));
		Host.Frame();
		Assert.Equal(speed * 5, tick.MoveSpeed);
		// With the aim point 100 away, 1.1 seconds later the speed is back to the kept value.
		aim.transform.position = new Vector3(100, 0, 0);
		Host.Run(1.1f);
		Assert.Equal(speed, tick.MoveSpeed);
	}

	/// <summary>
	/// T is only known to be a MonoBehaviour, so the turret fields are set through dynamic and
	/// bound at run time. A turret class lacking any of these names throws a RuntimeBinderException
	/// here.
	/// </summary>
	T Turret<T>(float x) where T : MonoBehaviour
	{
		T turret = Script<T>("Turret", x);
		dynamic d = turret;
		d.turretPosition = turret.gameObject;
		d.Prefab = Prefab("EnemyShot", "enemyBullet1");
		d.theObject = turret.transform;
		return turret;
	}

	[Fact]
	public void TurretsAimAndFireWithinRangeAndStopOutOfIt()
	{
		AlienScoutAim scoutAim = Turret<AlienScoutAim>(10);
		scoutAim.activeDistance = 15;
		Host.Frame();
		// The turret at 10 faces the aim point at the origin, so forward.x is -1.
		Assert.Equal(-1, scoutAim.transform.forward.x, 3);
		Host.Run(0.2f);
		Assert.Equal(2, Counted.started);
		Host.Run(4.2f);
		Assert.Equal(4, Counted.started);

		// Stepping out and back within the wait keeps the one loop going.
		aim.transform.position = new Vector3(-10, 0, 0);
		Host.Run(1);
		aim.transform.position = Vector3.zero;
		Host.Run(3.1f);
		Assert.Equal(6, Counted.started);

		// Nine seconds out of range adds nothing to the count and clears canAim.
		aim.transform.position = new Vector3(-10, 0, 0);
		Host.Run(9);
		Assert.Equal(6, Counted.started);
		Assert.False(scoutAim.canAim);
		Object.Destroy(scoutAim.gameObject);

		// Counted.started keeps its running total from the scout turret. Left at its default
		// activeDistance, the spider turret at -30 fires with the aim point 30 units away, taking
		// the count from 6 to 7.
		AlienSpiderAim spiderAim = Turret<AlienSpiderAim>(-30);
		Host.Run(1);
		Assert.Equal(1, spiderAim.transform.forward.x, 3);
		Assert.Equal(7, Counted.started);
		Host.Run(2);
		Assert.Equal(8, Counted.started);
		aim.transform.position = new Vector3(-2.5f, 0, 0);
		Host.Run(0.5f);
		aim.transform.position = new Vector3(-10, 0, 0);
		Host.Run(1);
		Assert.Equal(9, Counted.started);
		aim.transform.position = new Vector3(-2.5f, 0, 0);
		Host.Run(4);
		Assert.Equal(9, Counted.started);
		Assert.False(spiderAim.canAim);
	}

	[Fact]
	public void QueenSpitArmsWithinItsDistance()
	{
		// The spit sits at (0, 8), 8 units above the aim point and within its distance of 10, so
		// it arms and faces straight down.
		QueenSpit spit = Script<QueenSpit>("Spit", 0, 8);
		spit.thePlayerAimPoint = aim;
		spit.turretPosition = spit.gameObject;
		spit.activeDistance = 10;
		Host.Frame();
		Assert.True(spit.canShoot);
		Assert.Equal(-1, spit.transform.forward.y, 3);
		// At (0, -2) the gap is exactly 10, which no longer counts as within the distance, so
		// canShoot clears while canCoroutine is set.
		aim.transform.position = new Vector3(0, -2, 0);
		Host.Frame();
		Assert.False(spit.canShoot);
		Assert.True(spit.canCoroutine);
	}

	[Fact]
	public void DropShootPlaysOnceWhenThePlayerEnters()
	{
		DropShootScript drop = Script<DropShootScript>("DropTrigger", 5);
		drop.gameObject.AddComponent<Collider>().isTrigger = true;
		drop.dropshootObject = Blank("DropShooter");
		GameObject player = Blank("Player", 10);
		player.tag = "Player";
		player.AddComponent<Collider>();
		Host.Frame();
		Assert.False(drop.dropshootObject.animation.IsPlaying("0.1.1 Drop Shoot 1"));
		// At 10 the player is outside the trigger at 5; moving it to 5.5 brings it in.
		player.transform.position = new Vector3(5.5f, 0, 0);
		Host.Frame();
		Assert.True(drop.dropshootObject.animation.IsPlaying("0.1.1 Drop Shoot 1"));
		// Unity's bool conversion is false for a destroyed object, so this checks that the script
		// removed itself after playing the drop.
		Assert.False(drop);
	}
}
