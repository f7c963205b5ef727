/*
 * Drives a click-through dialogue and tutorial sequence whose position is one integer stored in
 * PlayerPrefs under "talkNext". Each press on this object runs the Convo method that matches that
 * value. A text step stores a speaker's line under "communication", shows the txt renderer, moves
 * or animates the portrait objects and usually advances talkNext by one. A transition step hides
 * the text, plays a convoTex animation or moves the HUD buttons, and also records a coarser
 * "talkNum" value. Update handles step 7 without a click, and btnReady gates presses; Convo6 is
 * the only step that keeps it false across frames, while its coroutine waits.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class NextBtnCommunication : MonoBehaviour {
	
	/// <summary>
	/// Animated conversation panel. Play is called on it for swing-in, talk, fade and StartDown
	/// clips, and TurnOffConvoText deactivates it together with its children.
	/// </summary>
	public GameObject convoTex;
	/// <summary>
	/// Portrait objects. The TurnOn and TurnOff methods place them by local position, and the Convo
	/// steps shift their material's mainTextureOffset to pick which part of the texture is shown.
	/// </summary>
	public GameObject frankTex;
	public GameObject sciTex;
	/// <summary>
	/// Holds the line of dialogue. The Convo steps show or hide it through its renderer and never
	/// set its text directly; they only write the "communication" PlayerPrefs string.
	/// </summary>
	public GameObject txt;
	public GameObject warnSound;
	
	public GameObject hudMove1;
	public GameObject hudMove2;
	public GameObject hudMove3;
	public GameObject hudMove4;
	public GameObject hudMove5;
	public GameObject hudJump;
	public GameObject hudShoot;
	
	/// <summary>
	/// Moved together with moveButton and aimButton by every turnOnHud method.
	/// </summary>
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject button5;
	public GameObject button6;
	
	/// <summary>
	/// Its Begin method is called when step 74 runs.
	/// </summary>
	public Boss1 targetBoss1;
	public GameObject changeItem;
	
	public GameObject moveButton;
	public GameObject aimButton;
	
	public SidescrollControl frankie;
	
	/// <summary>
	/// Press feedback. It is active while the mouse is held on this object, whether or not the
	/// press advances the dialogue.
	/// </summary>
	public GameObject hit;
	
	/// <summary>
	/// Gate for presses. Every Convo method sets it back to true before returning, except Convo6,
	/// which does so only after its wait. Clicks are therefore ignored only during that wait.
	/// </summary>
	private bool btnReady = true;
	private bool btnPress;
	
	/// <summary>
	/// Static, so one value is shared by every instance and can be read through the class name.
	/// This class sets it to true in Convo75 and never resets it.
	/// </summary>
	[System.NonSerialized]
	public static bool readyQueen;
	
	/// <summary>
	/// Copy of talkNext taken once in Start. Later steps change the PlayerPrefs value but not this
	/// field.
	/// </summary>
	public int talk;
	
	public void Start () {
		// GetInt returns 0 for a missing key, and 0 matches no step. On a fresh save, presses do
		// nothing until some other code stores a step number.
		talk = PlayerPrefs.GetInt("talkNext");
	}
	/// <summary>
	/// Step 7 runs here, on the first frame talkNext reads 7, instead of on a click. Convo7 moves
	/// talkNext to 8, so it runs just once per visit. Because PlayerPrefs is read every frame,
	/// storing 7 from any code triggers it.
	/// </summary>
	public void Update () {
		if (PlayerPrefs.GetInt("talkNext") == 7) {
			btnReady = false;
			Convo7();
		}
	}
	
	/// <summary>
	/// Unity calls this when the mouse goes down over this object's collider. The chain maps the
	/// stored step to its Convo method. Each branch reads PlayerPrefs again, but nothing changes
	/// the value between reads, so one step runs per press. For example, with talkNext at 23,
	/// Convo23 shows Frankie's line and stores 24, and the next press runs Convo24.
	/// </summary>
	public void OnMouseDown ()
	{
		// Shown before the gate check, so the press feedback appears even while btnReady is false.
		hit.active = true;
		// The whole if/else-if chain below is the body of this if. Every branch, including 70 to
		// 75, is skipped while btnReady is false.
		if (btnReady)
		if (PlayerPrefs.GetInt("talkNext") == 1) {
			btnReady = false;
			Convo1();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 2) {
				btnReady = false;
				Convo2();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 3) {
				btnReady = false;
				Convo3();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 4) {
				btnReady = false;
				Convo4();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 5) {
				btnReady = false;
				Convo5();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 6) {
				btnReady = false;
				StartCoroutine(Convo6());
		}
		
		else if (PlayerPrefs.GetInt("talkNext") == 8) {
				btnReady = false;
				Convo8();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 9) {
				btnReady = false;
				Convo9();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 10) {
				btnReady = false;
				Convo10();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 11) {
				btnReady = false;
				Convo11();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 12) {
				btnReady = false;
				Convo12();
		}
		
		else if (PlayerPrefs.GetInt("talkNext") == 13) {
				btnReady = false;
				Convo13();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 14) {
				btnReady = false;
				Convo14();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 15) {
				btnReady = false;
				Convo15();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 16) {
				btnReady = false;
				Convo16();
		}
		
		else if (PlayerPrefs.GetInt("talkNext") == 17) {
				btnReady = false;
				Convo17();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 18) {
				btnReady = false;
				Convo18();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 19) {
				btnReady = false;
				Convo19();
		}
		
		else if (PlayerPrefs.GetInt("talkNext") == 20) {
				btnReady = false;
				Convo20();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 21) {
				btnReady = false;
				Convo21();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 22) {
				btnReady = false;
				Convo22();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 23) {
				btnReady = false;
				Convo23();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 24) {
				btnReady = false;
				Convo24();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 25) {
				btnReady = false;
				Convo25();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 26) {
				btnReady = false;
				Convo26();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 27) {
				btnReady = false;
				Convo27();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 28) {
				btnReady = false;
				Convo28();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 29) {
				btnReady = false;
				Convo29();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 30) {
				btnReady = false;
				Convo30();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 31) {
				btnReady = false;
				Convo31();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 32) {
				btnReady = false;
				Convo32();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 33) {
				btnReady = false;
				Convo33();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 34) {
				btnReady = false;
				Convo34();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 35) {
				btnReady = false;
				Convo35();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 36) {
				btnReady = false;
				Convo36();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 37) {
				btnReady = false;
				Convo37();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 38) {
				btnReady = false;
				Convo38();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 39) {
				btnReady = false;
				Convo39();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 40) {
				btnReady = false;
				Convo40();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 41) {
				btnReady = false;
				Convo41();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 42) {
				btnReady = false;
				Convo42();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 43) {
				btnReady = false;
				Convo43();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 44) {
				btnReady = false;
				Convo44();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 45) {
				btnReady = false;
				Convo45();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 46) {
				btnReady = false;
				Convo46();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 47) {
				btnReady = false;
				Convo47();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 48) {
				btnReady = false;
				Convo48();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 49) {
				btnReady = false;
				Convo49();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 50) {
				btnReady = false;
				Convo50();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 51) {
				btnReady = false;
				Convo51();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 52) {
				btnReady = false;
				Convo52();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 53) {
				btnReady = false;
				Convo53();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 54) {
				btnReady = false;
				Convo54();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 55) {
				btnReady = false;
				Convo55();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 56) {
				btnReady = false;
				Convo56();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 57) {
				btnReady = false;
				Convo57();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 58) {
				btnReady = false;
				Convo58();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 59) {
				btnReady = false;
				Convo59();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 60) {
				btnReady = false;
				Convo60();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 61) {
				btnReady = false;
				Convo61();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 62) {
				btnReady = false;
				Convo62();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 63) {
				btnReady = false;
				Convo63();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 64) {
				btnReady = false;
				Convo64();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 65) {
				btnReady = false;
				Convo65();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 66) {
				btnReady = false;
				Convo66();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 67) {
				btnReady = false;
				Convo67();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 68) {
				btnReady = false;
				Convo68();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 69) {
				btnReady = false;
				Convo69();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 70) {
				// Steps 70 to 75 skip clearing btnReady. Their methods run to completion within
				// this call and set it true anyway, so the result is the same.
				Convo70();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 71) {
				Convo71();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 72) {
				Convo72();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 73) {
				Convo73();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 74) {
				Convo74();
		}
		else if (PlayerPrefs.GetInt("talkNext") == 75) {
				Convo75();
		}
	}
	
	/// <summary>
	/// Hides the press feedback shown in OnMouseDown.
	/// </summary>
	public void OnMouseUp ()
	{
		hit.active = false;
	}
	
	/// <summary>
	/// HUD step: hides the conversation panel and text, moves the on-screen controls and advances
	/// both counters. Here talkNext and talkNum still move together; from Convo10 on they differ.
	/// </summary>
	public void Convo1() {
		turnOnHud1();
		TurnOffConvoText();
		txt.renderer.enabled = false;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 2);
		PlayerPrefs.SetInt("talkNum", 2);
	}
	/// <summary>
	/// Same effect as Convo1. turnOnHud2 has the same body as turnOnHud1, and each call moves the
	/// buttons a further 5000 units.
	/// </summary>
	public void Convo2() {
		turnOnHud2();
		TurnOffConvoText();
		txt.renderer.enabled = false;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 3);
		PlayerPrefs.SetInt("talkNum", 3);	
	}
	/// <summary>
	/// Calls turnOnHud2 again, so the buttons move again from wherever Convo2 left them.
	/// </summary>
	public void Convo3() {
		TurnOffConvoText();
		txt.renderer.enabled = false;
		turnOnHud2();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 4);
		PlayerPrefs.SetInt("talkNum", 4);
	}
	public void Convo4() {
		TurnOffConvoText();
		txt.renderer.enabled = false;
		turnOnHud3();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 5);
		PlayerPrefs.SetInt("talkNum", 5);
	}
	/// <summary>
	/// Last of the early HUD steps. It stores 6, the step whose press starts the Convo6 coroutine.
	/// </summary>
	public void Convo5() {
		TurnOffConvoText();
		txt.renderer.enabled = false;
		turnOnHud3();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 6);
		PlayerPrefs.SetInt("talkNum", 6);
	}
	/// <summary>
	/// Coroutine step. StartCoroutine runs it within the click up to the yield, so btnReady stays
	/// false from OnMouseDown until the wait ends. Presses in between are ignored.
	/// </summary>
	public IEnumerator Convo6 () {
		txt.renderer.enabled = false;
		convoTex.animation.Play("FrankieGetCreature");
		// Empties the stored line while the animation plays.
		PlayerPrefs.SetString("communication","");
		
		// Waits for the length of the Animation's clip property, which is its default clip and is
		// not changed by Play(name). The wait matches FrankieGetCreature only if that clip is the
		// default.
		yield return new WaitForSeconds(convoTex.animation.clip.length);
		txt.renderer.enabled = true;
		// talkNext is left at 6, so a press after the wait starts Convo6 again. The sequence moves
		// on to Convo7 in Update only once 7 is stored.
		btnReady = true;
	}
	
	/// <summary>
	/// Text step run from Update. TurnOnScientist places the scientist portrait; this step does not
	/// move Frankie's portrait away.
	/// </summary>
	public void Convo7 () {
		TurnOnScientist();
		// The line goes into PlayerPrefs under "communication". This class only writes that key
		// and shows txt's renderer.
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Procedure complete. To be honest, there was a \n50/50 chance it would either work \nor create a localized blackhole.” ");
		// Shifts which part of the texture the portrait material shows. The scientist offsets in
		// this class use y 0.5 with x 0, 0.35 or 0.7, and Frankie's use y 0.
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 8);
	} 
	public void Convo8 () {
		TurnOnFrank();
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n \n“Whatever. Do I get paid now?”");
		// Unlike Convo7, this step both places the portrait and plays a convoTex clip.
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 9);
	}
	public void Convo9 () {
		TurnOnScientist();
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Not just yet. We need you to test the ARM in \nour obstacle course. \nWalk through to the next room and eliminate \nall the enemies.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 10);
	}
	/// <summary>
	/// Skips step 11, so talkNext jumps from 10 to 12. talkNum gets 7, and from here the two
	/// counters no longer match.
	/// </summary>
	public void Convo10 () {
		TurnOffConvoText();
		txt.renderer.enabled = false;
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 12);
		PlayerPrefs.SetInt("talkNum", 7);
	}
	/// <summary>
	/// No method here stores 11, so this runs only if talkNext is set to 11 by other code. It then
	/// also moves on to 12.
	/// </summary>
	public void Convo11 () {
		PlayerPrefs.SetString("communication","\n \n........................................");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 12);
	}
	
	public void Convo12() {
		TurnOnFrank();
		frankTex.renderer.material.mainTextureOffset = new Vector2(0,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Huh?? ...an alarm?. \nProfessor do you read me...!?”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 13);
	}
	public void Convo13(){
		TurnOnScientist();
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n…static…“Pain!”…static…“…Invasion!” \n…static… “...use A.R.M..” …static…“HELP!!!”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 14);
	}
	public void Convo14(){
		TurnOnFrank();
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“......Invasion?”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 15);
	}
	public void Convo15(){
		// Returns to the HUD-step form mid-dialogue: hides the panel, moves the buttons and stores
		// talkNum 8.
		TurnOffConvoText();
		txt.renderer.enabled = false;
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 16);
		PlayerPrefs.SetInt("talkNum", 8);
	}
	
	public void Convo16(){
		// From here on, the portraits are brought in with convoTex clips such as ScientistSwingIn
		// rather than the TurnOn methods.
		convoTex.animation.Play("ScientistSwingIn");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n…static…“Pain!”…static…“…Large abnormality!...\nTop of this building..” …static…“STOP...IT..!”");
		txt.renderer.enabled = true;
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 17);
	}
	
	public void Convo17(){
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Top of the this building...Alright its go time!”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 18);
	}
	
	/// <summary>
	/// Transition step reused through Convo75. It hides the text, plays StartDown, moves the HUD
	/// buttons again and records a new talkNum, which is 9 here.
	/// </summary>
	public void Convo18(){
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 19);
		PlayerPrefs.SetInt("talkNum", 9);
	}
	
	public void Convo19(){
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Large abnormality is closing in fast. \nBe ready!”");
		txt.renderer.enabled = true;
		// Same offset as two lines above, so the repeat does not change the value.
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 20);
	}
	
	public void Convo20(){
		convoTex.animation.Play("FrankieTalk");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Which direction Prof? Do you have sight \non the target?”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 21);
	}
	
	public void Convo21(){
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Behind you Frankie!!!”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 22);
	}
	
	/// <summary>
	/// Loading-screen step. It plays FadeInLoadingScreen and hides the text without moving the HUD
	/// buttons, then records talkNum 10.
	/// </summary>
	public void Convo22(){	
		txt.renderer.enabled = false;
		convoTex.animation.Play("FadeInLoadingScreen");
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 23);
		PlayerPrefs.SetInt("talkNum", 10);
	}
	
	public void Convo23(){
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“I'm all right aswell thanks. \n\nWow, that was a decking... What's happening?”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 24);
	}
	public void Convo24() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“The facility has been overrun, and it looks like they \nare after the technology we've latched onto you.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 25);
	}
	public void Convo25() {
		convoTex.animation.Play("FrankieTalk");
		// x 0.7 is the third horizontal offset used for Frankie. Steps that set no offset keep
		// whatever an earlier step chose.
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.7f,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Just great...”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 26);
	}
	public void Convo26() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Our only course if action is to get you to the \nSpace-flight facility and get you into a ship.”");
		txt.renderer.enabled = true;
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 27);
	}
	
	public void Convo27() {
		convoTex.animation.Play("FrankieTalk");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“You know I don't do anything for free right?”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 28);
	}
	
	public void Convo28() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“The fate of the world is at stake Pain!”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 29);
	}
	public void Convo29() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Not interested...”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 30);
	}
	
	public void Convo30() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.7f,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Ugh, fine. You’ll get paid.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 31);
	}
	public void Convo31() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Now we’re talking. Where to?”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 32);
	}
	public void Convo32() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Alright, I've activated indicators that you can see \nthrough your helmet which will show you \nthe direction to follow.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 33);
	}
	/// <summary>
	/// Sets no offset, so the scientist texture keeps the region chosen in Convo32.
	/// </summary>
	public void Convo33() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“To get to the Space Flight facility you can \neither go through the lab OR choose to use \nthe maintenance acess. It is up to you.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 34);
	}
	public void Convo34() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Keep an eye out for new Weapons and \nCreatures to add to your arsenal. \n\nProf out.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 35);
	}
	public void Convo35() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 36);
		PlayerPrefs.SetInt("talkNum", 11);
	}
	
	public void Convo36() {
		convoTex.animation.Play("ScientistSwingIn");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Relax, Pain. You're almost there.”");
		txt.renderer.enabled = true;
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 37);
	}
	public void Convo37() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“This place looks heavily guarded...”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 38);
	}
	public void Convo38() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“You'll be fine. The ship should be at the end of this \narea. There are two routes you can take to reach it. \nGoodluck..”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 39);
	}

	public void Convo39() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 40);
		PlayerPrefs.SetInt("talkNum", 12);
	}
	public void Convo40() {  
		convoTex.animation.Play("FrankieSwingIn");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“I hear you Prof. I have sucessfully infiltrated the \nalien base.”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 41);
	}
	public void Convo41() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Good...\nYour first objective is to stop their warship factory. \nIf we shut down their generators they won’t be able \nto send anymore troops.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 42);
	}
	public void Convo42() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Got it...”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 43);
	}
	public void Convo43() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Judging by the skematics we received from intel, \nI have been able to indicate on your hud, directions \nyou can follow. Goodluck Pain..”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 44);
	}
	
	public void Convo44() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 45);
		PlayerPrefs.SetInt("talkNum", 13);
	}
	public void Convo45() {  
		convoTex.animation.Play("FrankieSwingIn");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Alright Prof, where to next?”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 46);
	}
	public void Convo46() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“You next goal is to take out their sheild generators, \nso we have a better chance of taking them out, \nback here on earth.”");
		txt.renderer.enabled = true;
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 47);
	}
	public void Convo47() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Got it...”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 48);
	}
	public void Convo48() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Godspeed Pain.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 49);
	}
	
	public void Convo49() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 50);
		PlayerPrefs.SetInt("talkNum", 14);
	}
	public void Convo50() {  
		convoTex.animation.Play("FrankieSwingIn");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Alright, next objective.”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 51);
	}
	public void Convo51() {
		convoTex.animation.Play("SciTalk");
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Well, our reports say this next area is a birthing \nfacility for their troops. We should destroy it! \nIt would greatly reduced their numbers and support, \nas well as give us the tactical…”");
		txt.renderer.enabled = true;
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 52);
	}
	public void Convo52(){
		convoTex.animation.Play("FrankieTalk");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.7f,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“YOU had me at destroy!”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 53);
	}
	public void Convo53() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.7f,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Nice Pain... \nKeep some composure won't you. Prof out.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 54);
	}
	public void Convo54() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 55);
		PlayerPrefs.SetInt("talkNum", 15);
	}
	public void Convo55() {  
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Yes, Pain. I read you.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 56);
	}
	public void Convo56() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“I think I'm close to the birthing Hub.”");
		txt.renderer.enabled = true;
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 57);
	}
	public void Convo57() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“Great Pain, destroy their birthing facility and \nget back to earth. \nWe need the A.R.M's abilities here ASAP.\nProf Out.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 58);
	}
	/// <summary>
	/// Plays ScientistSwingOut while storing a Frankie line. The portrait offsets are left as
	/// earlier steps set them.
	/// </summary>
	public void Convo58() {
		convoTex.animation.Play("ScientistSwingOut");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“.................................”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 59);
	}
	public void Convo59() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“I'm getting a bad feeling about this...”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 60);
	}
	public void Convo60() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("FadeInLoadingScreen");
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 61);
		PlayerPrefs.SetInt("talkNum", 16);
	}
	public void Convo61() {
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Wait...I though I had already dealt with the \nproblem?”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 62);
	}
	public void Convo62() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“No, the invasion force is still here...as well as \ntheir comander, who we have titled Am’elam.\nYour goal is to get rid of him and the rest of his \ninvading force will be lost.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 63);
	}
	public void Convo63() {
		convoTex.animation.Play("FrankieTalk");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		// Activates txt's GameObject rather than enabling its renderer. The renderer keeps the
		// state it had, which Convo62 left enabled when the steps run in order.
		txt.active = true;
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Is that the same abnormality that gave me flying \nlessons earlier on...?”");
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 64);
	}
	public void Convo64() {
		convoTex.animation.Play("SciTalk");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0.5f);
		PlayerPrefs.SetString("communication","PROFESSOR: \n\n“The very same. Goodluck, Pain. \nProf out.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 65);
	}
	public void Convo65() {
		convoTex.animation.Play("FrankieTalk");
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“It's payback time!”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 66);
	}
	/// <summary>
	/// Convo66 and Convo67 do the same thing apart from the counters. Two presses in a row each
	/// move the HUD buttons, storing talkNum 17 and then 18.
	/// </summary>
	public void Convo66() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 67);
		PlayerPrefs.SetInt("talkNum", 17);
	}
	public void Convo67() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 68);
		PlayerPrefs.SetInt("talkNum", 18);
	}
	/// <summary>
	/// Like Convo22 and Convo60, this is a loading-screen step with no HUD move. talkNum ends at
	/// 19, the highest value stored here.
	/// </summary>
	public void Convo68() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("FadeInLoadingScreen");
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 69);
		PlayerPrefs.SetInt("talkNum", 19);
	}		
	
	public void Convo69() {
		convoTex.animation.Play("FrankieSwingIn");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Roger...This is the last stand.”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 70);
	}
	
	public void Convo70() {
		convoTex.animation.Play("FrankieTalk");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“BRING IT ON!!!!”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 71);
	}
	
	/// <summary>
	/// Stores no new talkNext, so the value stays 71. Each further press runs this step again and
	/// moves the HUD buttons each time.
	/// </summary>
	public void Convo71() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
	}
	/// <summary>
	/// No method here stores 72, so this step runs only when talkNext is set to 72 by other code.
	/// </summary>
	public void Convo72() {
		convoTex.animation.Play("ScientistSwingIn");
		sciTex.renderer.material.mainTextureOffset = new Vector2(0,0.5f);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\nstatic...“Pain...” static “Watch O...” static “Run...”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 73);
	}
	public void Convo73() {
		convoTex.animation.Play("FrankieTalk");
		frankTex.renderer.material.mainTextureOffset = new Vector2(0.35f,0);
		PlayerPrefs.SetString("communication","FRANKIE PAIN: \n\n“Huh?!!!”");
		txt.renderer.enabled = true;
		btnReady = true;
		PlayerPrefs.SetInt("talkNext", 74);
	}
	/// <summary>
	/// Ends the 72–74 run and leaves talkNext at 74, so another press repeats it, playing the sound
	/// and calling Begin again. GetComponent needs an AudioSource on this same GameObject.
	/// </summary>
	public void Convo74() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		GetComponent<AudioSource>().Play();
		targetBoss1.Begin();
	}
	
	/// <summary>
	/// Nothing here stores 75. When reached, this step does the usual transition work, raises the
	/// static readyQueen flag and leaves talkNext unchanged.
	/// </summary>
	public void Convo75() {
		txt.renderer.enabled = false;
		convoTex.animation.Play("StartDown");
		turnOnHud4();
		btnReady = true;
		readyQueen = true;
	}
	/// <summary>
	/// Sets the static SidescrollControl.buttonsOn flag and moves eight objects by -5000 along
	/// their own y axis. Translate is relative, so calls add up. A button at local y 5000 with no
	/// rotation ends at 0 after one call and at -5000 after a second. turnOnHud2, 3 and 4 have the
	/// same body.
	/// </summary>
	public void turnOnHud1() {
		SidescrollControl.buttonsOn = true;
		
		moveButton.transform.Translate(0,-5000,0);
		aimButton.transform.Translate(0,-5000,0);
		
		button1.transform.Translate(0,-5000,0);
		button2.transform.Translate(0,-5000,0);
		button3.transform.Translate(0,-5000,0);
		button4.transform.Translate(0,-5000,0);
		button5.transform.Translate(0,-5000,0);
		button6.transform.Translate(0,-5000,0);
	}
	public void turnOnHud2() {
		SidescrollControl.buttonsOn = true;
		
		moveButton.transform.Translate(0,-5000,0);
		aimButton.transform.Translate(0,-5000,0);
		
		button1.transform.Translate(0,-5000,0);
		button2.transform.Translate(0,-5000,0);
		button3.transform.Translate(0,-5000,0);
		button4.transform.Translate(0,-5000,0);
		button5.transform.Translate(0,-5000,0);
		button6.transform.Translate(0,-5000,0);
	}
	public void turnOnHud3() {
		SidescrollControl.buttonsOn = true;
		
		moveButton.transform.Translate(0,-5000,0);
		aimButton.transform.Translate(0,-5000,0);
		
		button1.transform.Translate(0,-5000,0);
		button2.transform.Translate(0,-5000,0);
		button3.transform.Translate(0,-5000,0);
		button4.transform.Translate(0,-5000,0);
		button5.transform.Translate(0,-5000,0);
		button6.transform.Translate(0,-5000,0);
	}
	public void turnOnHud4() {
		SidescrollControl.buttonsOn = true;
		
		moveButton.transform.Translate(0,-5000,0);
		aimButton.transform.Translate(0,-5000,0);
		
		button1.transform.Translate(0,-5000,0);
		button2.transform.Translate(0,-5000,0);
		button3.transform.Translate(0,-5000,0);
		button4.transform.Translate(0,-5000,0);
		button5.transform.Translate(0,-5000,0);
		button6.transform.Translate(0,-5000,0);
	}
	
	/// <summary>
	/// Deactivates convoTex and all its children; TurnOnConvoText reactivates them.
	/// </summary>
	public void TurnOffConvoText() {
			convoTex.SetActiveRecursively(false);
	}
	public void TurnOnConvoText() {
			convoTex.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Shows or hides the scientist portrait by placing it at one of two fixed local positions. The
	/// on position also differs on z, at -9.7 against -10.
	/// </summary>
	public void TurnOnScientist () {
		sciTex.transform.localPosition = new Vector3(-0.7f,0.44f,-9.7f);
	}
	public void TurnOffScientist () {
		sciTex.transform.localPosition = new Vector3(1f,0.44f,-10f);
	}
	
	/// <summary>
	/// Frankie's portrait works the same way, sliding on x between -1.75 and -5 at a fixed z.
	/// </summary>
	public void TurnOnFrank () {
		frankTex.transform.localPosition = new Vector3(-1.75f,0.44f,-9.5f);
	}
	
	public void TurnOffFrank () {
		frankTex.transform.localPosition = new Vector3(-5f,0.44f,-9.5f);
	}
}
