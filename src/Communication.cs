/*
 * Shows one line of story dialogue when the player's aim point gets within 5 units of the current
 * talk trigger. Update destroys the trigger, sets canTalk, and reads the PlayerPrefs "talkNum"
 * value to pick one of the 21 dialogue methods. It does this only while "firstRun" is 0. Each
 * dialogue method hides the HUD buttons, brings up the conversation panel with a speaker portrait
 * and enables the text object. It then writes the line under the PlayerPrefs key "communication".
 * The TextMesh readers in the other two classes copy that string to the screen every frame, so
 * PlayerPrefs is the only link between them.
 */
using UnityEngine;

//1 attach to HUD object
//2 places the correct communiqcation in playerprefs based on playerpref talkNum
public partial class Communication : MonoBehaviour {
	/// <summary>
	/// Found by tag in Start. Update reads its position whenever talkTrigger is set, so an object
	/// with that tag must exist when the scene starts.
	/// </summary>
	private GameObject thePlayerAimPoint;
	//ui
	public GameObject convoTex;
	/// <summary>
	/// Speaker portraits. Each line sets a portrait's material texture offset to choose which
	/// region of its texture shows. The TurnOn/TurnOff methods slide the portraits between two
	/// local positions.
	/// </summary>
	public GameObject frankTex;
	public GameObject sciTex;
	/// <summary>
	/// Each line turns on this object's renderer and active flag. The text itself comes from
	/// PlayerPrefs, not from this class.
	/// </summary>
	public GameObject txt;
	//----moves disable
	public GameObject moveButton;
	public GameObject aimButton;
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject button5;
	public GameObject button6;
	/// <summary>
	/// Set when the trigger is reached and cleared at the end of every Update. A line therefore
	/// starts only in the frame its trigger is destroyed.
	/// </summary>
	public bool canTalk;
	/// <summary>
	/// The object whose distance starts the next line. Once destroyed, Update starts nothing more
	/// until another trigger is assigned.
	/// </summary>
	public GameObject talkTrigger;
	public UnityScript.Lang.Array hudArray;
	public SidescrollControl frankie;
	
	void Start(){
		thePlayerAimPoint = GameObject.FindGameObjectWithTag("PlayerAimPoint");
	}
	
	/// <summary>
	/// Order each frame: test the trigger distance, then dispatch on talkNum, then clear canTalk.
	/// </summary>
	void Update () {
		// 5 is a world-space distance between the aim point and the trigger. Once the trigger is
		// destroyed the check is skipped, so each scene trigger fires at most once.
		if(talkTrigger && Vector3.Distance(thePlayerAimPoint.transform.position, talkTrigger.transform.position) <=5)
		{
			// Destroying the trigger here means the same trigger cannot start the line again.
			Destroy(talkTrigger);
			canTalk = true;
			
		}
		

		
		// Lines start only while firstRun is 0. The talkNum 7 branch sets it to 1, so after that
		// line no line here starts again until firstRun is 0 again. Example: talkNum 2 with
		// firstRun 0 runs Communication2, which stores talkNum 3 for the next trigger.
		if (canTalk && PlayerPrefs.GetInt("firstRun") == 0)
		{
		if(PlayerPrefs.GetInt("talkNum") == 1)
		{
			Communication1();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 2)
		{
			Communication2();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 3)
		{
			Communication3();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 4)
		{
			Communication4();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 5)
		{
			Communication5();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 6)
		{
			Communication6();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 7)
		{
			// Written before Communication7 runs, which closes the firstRun gate for every later
			// trigger.
			PlayerPrefs.SetInt("firstRun",1);
			Communication7();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 8)
		{
			Communication8();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 9)
		{
			Communication9();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 10)
		{
			Communication10();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 11)
		{
			Communication11();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 12)
		{
			Communication12();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 13)
		{
			Communication13();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 14)
		{
			Communication14();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 15)
		{
			Communication15();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 16)
		{
			Communication16();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 17)
		{
			Communication17();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 18)
		{
			Communication18();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 19)
		{
			Communication19();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 20)
		{
			Communication20();
		}
		else if(PlayerPrefs.GetInt("talkNum") == 21)
		{
			Communication21();
		}
		}
		// Cleared whatever happened above. If firstRun is nonzero or talkNum is outside 1 to 21,
		// the request is dropped, not retried next frame.
		canTalk = false;
	}
	/// <summary>
	/// The early lines share one pattern: hide the HUD, activate the panel, slide the speaker's
	/// portrait in, set its offset, show the text object, then store the line under
	/// "communication".
	/// </summary>
	public void Communication1()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnScientist();

		sciTex.renderer.material.mainTextureOffset = new Vector2((0.35f),(0.5f));
		txt.renderer.enabled = true;
		txt.active = true;

		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Alright, Pain. No time for introductions. Let’s get\n these tests underway. We’re going to need\n to test your reflexes first. Please move towards\n the boxes and crouch to pick them up.”");
	// Only Communication1 and Communication2 change talkNum. The later methods leave it as is, so
	// reaching another trigger with the same talkNum replays the same line.
	PlayerPrefs.SetInt("talkNum",2);
	}
	public void Communication2()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnScientist();

		sciTex.renderer.material.mainTextureOffset = new Vector2((0.35f),(0.5f));
		txt.renderer.enabled = true;
		txt.active = true;

		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Now see if you can jump onto this platform.”");
	PlayerPrefs.SetInt("talkNum",3);
	
	}
	public void Communication3()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnScientist();

		sciTex.renderer.material.mainTextureOffset = new Vector2((0.35f),(0.5f));
		txt.renderer.enabled = true;
		txt.active = true;

		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Now see if you can jump this gap onto the \nplatform on the other side.”");
	}
	public void Communication4()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnScientist();

		sciTex.renderer.material.mainTextureOffset = new Vector2((0.35f),(0.5f));
		txt.renderer.enabled = true;
		txt.active = true;

		PlayerPrefs.SetString("communication", 
		"PROFESSOR: \n\n“So far so good. Now let’s test your marksmanship.\nRemember you can also switch your weapons \nif you feel you need to.”");
		
		}
	public void Communication5()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnScientist();

		sciTex.renderer.material.mainTextureOffset = new Vector2((0.35f),(0.5f));
		txt.renderer.enabled = true;
		txt.active = true;

		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Alright Pain, the reason you’re here. We need \nyou to test our Artificial R Manipulator. \nPlease step into the A.R.M chamber.”");
}
	public void Communication6()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnScientist();

		sciTex.renderer.material.mainTextureOffset = new Vector2((0.35f),(0.5f));
		txt.renderer.enabled = true;
		txt.active = true;

		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Starting up the A.R.M. Stay still please. \nIf anything goes wrong, don’t worry. You’re in a \npocket dimension and any fallout will \nnot affect our universe. Good luck.”");
	}
	/// <summary>
	/// Frankie speaks here, so his portrait is slid in instead of the scientist's. The scientist
	/// portrait stays wherever it was last placed.
	/// </summary>
	public void Communication7()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnFrank();

		frankTex.renderer.material.mainTextureOffset = new Vector2((0.35f),(0));
		txt.renderer.enabled = true;
		txt.active = true;

		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Way to easy Prof. \nSo where do you need me to go from here?”");
	}
	public void Communication8()
	{
		turnOffHud();
		TurnOnConvoText();
		TurnOnFrank();

		// Offset (0,0) instead of Communication7's (0.35,0), so a different region of the same
		// portrait texture shows.
		frankTex.renderer.material.mainTextureOffset = new Vector2(0,0);
		txt.renderer.enabled = true;
		txt.active = true;
		
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Aliens!!?? \nWhats going on....?”");
	Destroy(talkTrigger);
	}
	/// <summary>
	/// Communication9 onward skip TurnOnConvoText and the portrait moves. They play the panel's
	/// StartUp clip instead, and PlayQueued starts the swing-in clip only after StartUp finishes.
	/// </summary>
	public void Communication9()
	{
		// The string can be set before or after the HUD changes with no visible difference,
		// because the TextMesh readers pick it up on their own next Update.
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Alright Professor, I've made it to the top of \nthe building.”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("FrankieSwingIn");
		
		frankTex.renderer.material.mainTextureOffset = new Vector2(0,0);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication10()
	{
		// The scientist portrait's offset is set here and again after the animations start; both
		// calls use the same value, (0, 0.5).
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Frankie can you read me? Is the A.R.M damaged?”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication11()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN \n\n“Prof I found the Space Flight facility. So now \nwhere's your damn ship?”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("FrankieSwingIn");
		
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication12()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n...Static...“Can you read me Pain?”...Static...\n“What's you position?”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication13()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Well Done Pain. They won’t be getting \nreinforcements anytime soon.”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication14()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Congratulations Pain. The shields are down, and \nthanks to you earth's forces are able to advance, \nled by Cpt.Panic.”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication15()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“Prof, can you read me...?”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("FrankieSwingIn");
		
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication16()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Welcome back Pain, and just in the nick of time. \nI have one last mission for you.”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication17()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Nearly there Pain! Keep it up!”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication18()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“I'm comming for you Am’elam...”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("FrankieSwingIn");
		
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication19()
	{
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Goodwork Pain, Am’elam should be at the top of \nthe building. \nThe human race is reliying on you...goodluck”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication20()
	{
		PlayerPrefs.SetString("communication", "FRANKIE PAIN: \n\n“I found the ship prof, do you read...?”");
		turnOffHud();
		print("PLayed Communication1");
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("FrankieSwingIn");
		
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	public void Communication21()
	{
		// Same pattern as Communication9 onward, with the scientist portrait and offset (0.35,
		// 0.5).
		PlayerPrefs.SetString("communication", "PROFESSOR: \n\n“Be careful Pain, that is the alien queen!!! \nThat bulb below her head seems like a weak point. \nTry to figure out a way to get her to stop \nguarding so you can hit it!!”");
		turnOffHud();
		convoTex.animation.Play("StartUp");
		convoTex.animation.PlayQueued("ScientistSwingIn");
		
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		txt.active = true;
		
		Destroy(talkTrigger);
	}
	//---------------------UI
	public void turnOffHud()
	{
		// Cleared before the buttons move, together with moving them out of view.
		SidescrollControl.buttonsOn = false;
		
		// Translate is relative and, with no Space argument, works in local space. Each call adds
		// another 5000 units, so putting a button back means moving it down 5000 once for every
		// call.
		moveButton.transform.Translate(0,5000f,0);
		aimButton.transform.Translate(0,5000f,0);
		button1.transform.Translate(0,5000f,0);
		button2.transform.Translate(0,5000f,0);
		button3.transform.Translate(0,5000f,0);
		button4.transform.Translate(0,5000f,0);
		button5.transform.Translate(0,5000f,0);
		button6.transform.Translate(0,5000f,0);

	}
	//-----------conversation ui
	public void TurnOffConvoText()
	{
		// SetActiveRecursively switches the panel and every child under it.
		convoTex.SetActiveRecursively(false);
	}
	public void TurnOnConvoText()
	{
		// Activates the panel and all its children. The portraits are positioned separately by the
		// TurnOn methods.
		convoTex.SetActiveRecursively(true);
	}
	public void TurnOnScientist()
	{
		// On-panel local position for the scientist portrait. TurnOffScientist moves it to x 1, z
		// -10 with the same y.
		sciTex.transform.localPosition = new Vector3(-0.7f,0.44f,-9.7f);
	}
	public void TurnOffScientist()
	{
		sciTex.transform.localPosition = new Vector3(1f,0.44f,-10f);
	}
	public void TurnOnFrank()
	{
		// On-panel local position for Frankie's portrait. TurnOffFrank moves it to x -5 with the
		// same y and z.
		frankTex.transform.localPosition = new Vector3(-1.75f,0.44f,-9.5f);
	}
	public void TurnOffFrank()
	{
		frankTex.transform.localPosition = new Vector3(-5f,0.44f,-9.5f);
	}
}
