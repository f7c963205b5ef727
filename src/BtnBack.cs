/*
 * Handles the menu's back button. While the mouse is held it shows BtnPress. On press it reads the
 * screen flags on the shared ButtonVariables target to choose which fly-out and fly-in animations
 * to play. The play, instructions, settings and shop screens return to the title by replaying the
 * elements and title back clips. Weapons and creatures step back one screen at a time by rewriting
 * flags, and a trophy model view returns to the trophies list, clearing the one model flag it
 * matched.
 */
using UnityEngine;

[System.Serializable]
public class BtnBack : MonoBehaviour {
	
	public GameObject BtnPress;
	
	//Buttonvariables.js cs file
	public ButtonVariables target;
	
	//Level.js
	public GameObject Elements;
	
	//Title
	public GameObject Title;
	
	//Levels
	public GameObject Levels;

	//Buttons
	public GameObject Instructions;

	public GameObject Settings;

	public GameObject Shop;

	public GameObject Trophies;

	//Weapons Creatures

	public GameObject Weapons_Creatures;

	//Troph models

	public GameObject Tick;

	/// <summary>
	/// Each trophy model object is paired with one flag on target, and OnMouseDown plays its
	/// fly-out clip when that flag and troph are both true.
	/// </summary>
	public GameObject Spider;

	public GameObject Turret;

	public GameObject AliNor;

	public GameObject Scout;

	public GameObject BossG;
	
	public GameObject BossB;

	public GameObject BossR;

	public GameObject FrankShip;

	public GameObject Queen;

	public GameObject BigBoss;

	public GameObject FrankHelmet;

	public GameObject Frank;

	





	/// <summary>
	/// Hides the pressed-state object when the mouse is released after a press on this object;
	/// OnMouseDown shows it.
	/// </summary>
	public virtual void OnMouseUp() {
		BtnPress.active = false;
	}
	
	public virtual void OnMouseDown() {
		// correct is always true, so each target.x == correct test below only checks that the flag
		// is set.
		var correct = true;
		BtnPress.active = true;
		audio.Play();
		print("backHit");
		
		// Play from level
		if(target.play == correct){
			Elements.animation.Play("ElementsBack");
			Title.animation.Play("TitleAnimationBackquick");
			// Level buttons
			Levels.animation.Play("LevelsOut");
		}
		
		// Play from instructions
		if(target.instruc == correct){
			Elements.animation.Play("ElementsBack");
			Title.animation.Play("TitleAnimationBackquick");
			Instructions.animation.Play("InstructionsFlyOut");
		}
		
		// Play from settings
		if(target.sett == correct){
			Elements.animation.Play("ElementsBack");
			Title.animation.Play("TitleAnimationBackquick");
			Settings.animation.Play("SettingsFlyOut");
		}
		
		// Play from Shop
		if(target.shop == correct){
			Elements.animation.Play("ElementsBack");
			Title.animation.Play("TitleAnimationBackquick");
			Shop.animation.Play("ShopFlyOut");
		}
		
		// Go from weapons or creatures BACK to trophies
		if (target.weapons == correct){
			Weapons_Creatures.animation.Play("Weapons_CreaturesFlyOut");
			Levels.animation.Play("LevelsFlyIn");
			target.weapons = false;
			target.play = true;
		}
		else if (target.creatures == correct){
			//Back from creatures
			Weapons_Creatures.animation.Play("Back_CreaturesChangeIntoWeapons");
			// Creatures steps back to weapons, not to levels: with weapons now true, a second back
			// press takes the weapons branch above.
			target.creatures = false;
			target.weapons = true;
		}
		
		// Return to trophies screen from a trophy model
		
		if(target.troph == correct && target.tick == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			Tick.animation.Play("TrophiesModelTick_fly_Out");
			target.tick = false;
		}
		// Spider
		 else if(target.troph == correct && target.spider == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			Spider.animation.Play("TrophiesModelSpider_fly_Out");
			target.spider = false;
		}
		// Turret
		else if(target.troph == correct && target.turret == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			Turret.animation.Play("TrophiesModelTurret_fly_Out");
			target.turret = false;
		}
		// AliNor
		else if(target.troph == correct && target.aliNor == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			AliNor.animation.Play("TrophiesModelAlienNor_fly_Out");
			target.aliNor = false;
		}
		// Scout
		else if(target.troph == correct && target.scout == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			Scout.animation.Play("TrophiesModelScout_fly_Out");
			target.scout = false;
		}
		// BossG
		else if(target.troph == correct && target.bossG == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			BossG.animation.Play("TrophiesModelBossG_fly_Out");
			target.bossG = false;
		}
		// BossB
		else if(target.troph == correct && target.bossB == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			BossB.animation.Play("TrophiesModelBossB_fly_Out");
			target.bossB = false;
		}
		// BossR
		else if(target.troph == correct && target.bossR == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			BossR.animation.Play("TrophiesModelBossR_fly_Out");
			target.bossR = false;
		}
		// FrankShip
		else if(target.troph == correct && target.frankShip == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			FrankShip.animation.Play("TrophiesModelFrankShip_fly_Out");
			target.frankShip = false;
		}
		// Queen
		else if(target.troph == correct && target.queen == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			Queen.animation.Play("TrophiesModelQueen_fly_Out");
			target.queen = false;
		}
		// BigBoss
		else if(target.troph == correct && target.bigboss == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			BigBoss.animation.Play("TrophiesModelBigBoss_fly_Out");
			target.bigboss = false;
		}
		// FrankHelmet
		else if(target.troph == correct && target.frankHelmet == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			FrankHelmet.animation.Play("TrophiesModelFrankHelment_fly_Out");
			target.frankHelmet = false;
		}
		// Frank
		else if(target.troph == correct && target.frank == correct){
			Trophies.animation.Play("TrophiesFlyIn_Models");
			Frank.animation.Play("TrophiesModelFrank_fly_Out");
			target.frank = false;
		}
		// Go from Trophies BACK to default screen
		else if(target.troph == correct){
			Elements.animation.Play("ElementsBack");
			Title.animation.Play("TitleAnimationBackquick");
			Trophies.animation.Play("TrophiesFlyOut");
		}
	}
}
