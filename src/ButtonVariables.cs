/*
 * Holds twenty public flags that record which menu screen and which creature page are selected,
 * for other code to read. Start clears them all, and every other method is a selector that sets
 * its own flag true and writes false to the rest of its group. Screen and creature-page selectors
 * clear all screens and pages, with page selectors also keeping troph true. Weapons and creatures
 * form a pair written only by Start, Weapons and Creatures.
 */
using UnityEngine;

[System.Serializable]
public class ButtonVariables : MonoBehaviour
{
	/// <summary>
	/// Play through shop are screens, weapons and creatures are the separate pair, and tick through
	/// scout are creature pages.
	/// </summary>
	public bool
	play,
	instruc,
	sett,
	troph,
	shop,
	weapons,
	creatures,
	tick,
	spider,
	turret,
	aliNor,
	scout;

	/// <summary>
	/// More creature pages, each set by the selector of matching name.
	/// </summary>
	public bool
	bossG,
	bossB,
	bossR,
	frankShip,
	queen;

	/// <summary>
	/// The last creature pages, handled the same way.
	/// </summary>
	public bool
	bigboss,
	frankHelmet,
	frank;
	
	/// <summary>
	/// After Start all twenty flags read false, so nothing counts as selected until a selector
	/// runs.
	/// </summary>
	public virtual void Start ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = false;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
		
		weapons = false;
		creatures = false;
	}

	/// <summary>
	/// Leaves weapons and creatures untouched, so calling Weapons then Play ends with both play and
	/// weapons true.
	/// </summary>
	public virtual void Play ()
	{
		play = true;
		instruc = false;
		sett = false;
		troph = false;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same pattern as Play, with instruc the only screen or page flag left true.
	/// </summary>
	public virtual void Instruc ()
	{
		play = false;
		instruc = true;
		sett = false;
		troph = false;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same pattern as Play for sett.
	/// </summary>
	public virtual void Sett ()
	{
		play = false;
		instruc = false;
		sett = true;
		troph = false;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Troph clears the top-level screens and every creature page. weapons and creatures are
	/// untouched.
	/// </summary>
	public virtual void Troph ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same pattern as Play for shop; weapons and creatures again keep their values.
	/// </summary>
	public virtual void Shop ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = false;
		shop = true;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Each creature-page selector clears the other screens and pages but sets troph true, so the
	/// trophy screen stays selected while one page flag names the creature; e.g. Tick then Spider
	/// leaves troph and spider true and tick false.
	/// </summary>
	public virtual void Tick ()
	{
		play = false;
		instruc = false;
		sett = false;
		// With troph false here, a page flag would be true with no screen flag set.
		troph = true;
		shop = false;

		tick = true;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick, marking the spider page.
	/// </summary>
	public virtual void Spider ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = true;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for turret.
	/// </summary>
	public virtual void Turret ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = true;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for aliNor.
	/// </summary>
	public virtual void AliNor ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = true;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for scout.
	/// </summary>
	public virtual void Scout ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = true;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Boss pages follow the Tick pattern too; bossG is the one page flag set.
	/// </summary>
	public virtual void BossG ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = true;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for bossB.
	/// </summary>
	public virtual void BossB ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = true;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for bossR.
	/// </summary>
	public virtual void BossR ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = true;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for frankShip.
	/// </summary>
	public virtual void FrankShip ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = true;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for queen.
	/// </summary>
	public virtual void Queen ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = true;

		bigboss = false;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for bigboss.
	/// </summary>
	public virtual void BigBoss ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = true;
		frankHelmet = false;
		frank = false;
	}

	/// <summary>
	/// Same as Tick for frankHelmet.
	/// </summary>
	public virtual void FrankHelmet ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = true;
		frank = false;
	}

	/// <summary>
	/// Last page selector; after it, only troph and frank are true among the screens and pages.
	/// </summary>
	public virtual void Frank ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = true;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = true;
	}

	/// <summary>
	/// Unlike the screen selectors, it clears troph and every page too, and sets weapons while
	/// clearing creatures, so weapons ends as the only true flag of all twenty.
	/// </summary>
	public virtual void Weapons ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = false;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
		
		// Only this method and Creatures ever set weapons true, and only Start and Creatures clear
		// it.
		weapons = true;
		creatures = false;
	}

	/// <summary>
	/// Mirror of Weapons: creatures ends as the only true flag of all twenty.
	/// </summary>
	public virtual void Creatures ()
	{
		play = false;
		instruc = false;
		sett = false;
		troph = false;
		shop = false;

		tick = false;
		spider = false;
		turret = false;
		aliNor = false;
		scout = false;

		bossG = false;
		bossB = false;
		bossR = false;
		frankShip = false;
		queen = false;

		bigboss = false;
		frankHelmet = false;
		frank = false;
		
		weapons = false;
		creatures = true;
	}
}
