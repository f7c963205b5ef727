/*
 * Adds public references to movement, jump, shoot and gui HUD objects, plus an integer talkNum, to
 * Communication.
 */
using UnityEngine;

public partial class Communication : MonoBehaviour {
	
	public GameObject hudMove1;
	public GameObject hudMove2;
	public GameObject hudMove3;
	public GameObject hudMove4;
	public GameObject hudMove5;
	public GameObject hudJump;
	public GameObject hudShoot;
	public GameObject gui;
	public int talkNum;
}
