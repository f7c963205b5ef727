using UnityEngine;

/// <summary>
/// Shows one radio dialogue per scene, chosen by the stored "talkNum", once the player's aim point
/// comes within range of talkTrigger.
/// </summary>
public class Communication : MonoBehaviour {
	
	/// <summary>
	/// convoTex holds the "StartUp" and swing-in animations; frankTex and sciTex are the portraits,
	/// picked by texture offset.
	/// </summary>
	public GameObject convoTex;
	public GameObject frankTex;
	public GameObject sciTex;
	public GameObject txt;
	public GameObject hudMove1;
	public GameObject hudMove2;
	public GameObject hudMove3;
	public GameObject hudMove4;
	public GameObject hudMove5;
	public GameObject hudJump;
	public GameObject hudShoot;
	public bool canTalk;
	public GameObject talkTrigger;
	public GameObject gui;
	public int talkNum;
	
	/// <summary>
	/// Found by tag in Start; if no object carries the "PlayerAimPoint" tag, Update throws every
	/// frame.
	/// </summary>
	private GameObject thePlayerAimPoint;
	
	void  Start ()
	{
		thePlayerAimPoint = GameObject.FindGameObjectWithTag("PlayerAimPoint");
		
		print(canTalk);
		// A missing key reads as 0, which matches no branch in Update, so no dialogue plays until
		// LoadLevel has stored a value.
		talkNum = PlayerPrefs.GetInt("talkNum");
	}
	
	void  Update (){
		
		
		// Range of 5 world units. Once canTalk is set nothing clears it, so leaving the range does
		// not stop the dialogue.
		if(Vector3.Distance(thePlayerAimPoint.transform.position, talkTrigger.transform.position) <= 5)
		{
			canTalk = true;
			print("CANTALK: " + canTalk);
		}

		// Every dialogue method destroys talkTrigger, so from the next frame the distance check
		// above throws on the destroyed reference while canTalk stays true.
		if(canTalk == true)
		{
			// Values outside 1 to 21 match no branch and show nothing.
			if(talkNum == 1)
			{
				Communication1();
			}
			else
				if(talkNum == 2)
			{
				Communication2();
			}	
			else
				if(talkNum == 3)
			{
				Communication3();
			}	
			else
				if(talkNum == 4)
			{
				Communication4();
			}
			else
				if(talkNum == 5)
			{
				Communication5();
			}
			else
				if(talkNum == 6)
			{
				Communication6();
			}
			else
				if(talkNum == 7)
			{
				Communication7();
			}
			else
				if(talkNum == 8)
			{
				Communication8();
			}
			else
				if(talkNum == 9)
			{
				Communication9();
			}
			else
				if(talkNum == 10)
			{
				Communication10();
			}
			else
				if(talkNum == 11)
			{
				Communication11();
			}
			else
				if(talkNum == 12)
			{
				Communication12();
			}
			else
				if(talkNum == 13)
			{
				Communication13();
			}
			else
				if(talkNum == 14)
			{
				Communication14();
			}
			else
				if(talkNum == 15)
			{
				Communication15();
			}
			else
				if(talkNum == 16)
			{
				Communication16();
			}
			else
				if(talkNum == 17)
			{
				Communication17();
			}
			else
				if(talkNum == 18)
			{
				Communication18();
			}
			else
				if(talkNum == 19)
			{
				Communication19();
			}
			else
				if(talkNum == 20)
			{
				Communication20();
			}
			else
				if(talkNum == 21)
			{
				Communication21();
			}
		}
	}
	
	void Communication1()
	{		
		Debug.Log("CON1");
		// Play on the same component stops the clip before it, so "ScientistSwingIn" replaces
		// "StartUp" within this call; the other dialogues follow the same pattern.
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		// The offset selects the professor portrait frame; dialogues use either (0.35, 0.5) or (0,
		// 0.5).
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		// The line is passed through PlayerPrefs under "communication" for whatever displays txt;
		// each dialogue overwrites it.
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Alright, Pain. No time for introductions. Let’s get\n these tests underway. We’re going to need\n to test your reflexes first. Please move towards\n the boxes and crouch to pick them up.”");
		
		// Destroying the trigger makes each dialogue fire once per scene load. This is the only
		// dialogue that leaves the HUD on.
		Destroy(talkTrigger);
	}
	
	void Communication2()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Now see if you can jump onto this platform.”");
		
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);		
	}
	
	void Communication3()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Now see if you can jump this gap onto the \nplatform on the other side.”");
		
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication4()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“So far so good, now let’s test your marksmanship.\nRemember you can also switch your weapons \nif you feel you need to.”");
		
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication5()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Alright Pain, the reason you’re here. We need \nyou to test our Artificial R Manipulator. \nPlease step into the A.R.M chamber.”");
		
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication6()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Starting up the A.R.M. Stay still please. \nIf anything goes wrong, don’t worry. You’re in a \npocket dimension and any fallout will \nnot affect our universe. Good luck.”");
		
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication7()
	{
		// Frankie dialogues set frankTex offsets, either (0.35, 0) or (0, 0), and play
		// "FrankieSwingIn" instead.
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Way to easy Prof. \nSo where do you need me to go from here?”");
		turnOffHud();
		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication8()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Aliens!!?? \nWhats going on....?”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(.0f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication9()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Alright Professor, I've made it to the top of \nthe building.”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(.0f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication10()
	{
		// Set again below after the animations start, so only the later assignment matters for the
		// frame shown.
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.0f,0.5f);
		
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Frankie can you read me? Is the A.R.M damaged?”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.0f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication11()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN \n\n“Prof I found the Space Flight facility. So now \nwhere's your damn ship?”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication12()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n...Static...“Can you read me Pain?”...Static...\n“What's you position?”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.0f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication13()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Well Done Pain. They won’t be getting \nreinforcements anytime soon.”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);

	}
	
	void Communication14()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Congratulations Pain. The shields are down, and \nthanks to you earth's forces are able to advance, \nled by Cpt.Panic.”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication15()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Prof, can you read me...?”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication16()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Welcome back Pain, and just in the nick of time. \nI have one last mission for you.”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.0f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication17()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Nearly there Pain! Keep it up!”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.0f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication18()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“I'm comming for you Am’elam...”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication19()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Goodwork Pain, Am’elam should be at the top of \nthe building. \nThe human race is reliying on you...goodluck”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.0f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication20()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“I found the ship prof, do you read...?”");
		turnOffHud();
		
		print("PLayed Communication1");		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	void Communication21()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Be careful Pain, that is the alien queen!!! \nThat bulb below her head seems like a weak point. \nTry to figure out a way to get her to stop \nguarding so you can hit it!!”");
		turnOffHud();
		
		convoTex.animation.Play("StartUp");
		convoTex.animation.Play("ScientistSwingIn");
		// This professor line still sets the Frankie portrait offset, not sciTex.
		frankTex.renderer.material.mainTextureOffset = new Vector2(.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;	
		
		Destroy(talkTrigger);
	}
	
	/// <summary>
	/// Deactivates the whole HUD tree; nothing here turns it back on.
	/// </summary>
	void turnOffHud()
	{
		gui.SetActiveRecursively(false);
	}
}
