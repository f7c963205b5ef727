/*
 * Copies the fourteen inspector values into PlayerPrefs when the scene starts, with field
 * theNumberN going to key creatureNIsOn. Each Start overwrites whatever those keys held, including
 * values from an earlier session, so the scene's own settings replace any stored ones.
 */
using UnityEngine;

public class CreaturePrefabTest : MonoBehaviour 
{

	public int theNumber1;
	public int theNumber2;	
	public int theNumber3;
	public int theNumber4;
	public int theNumber5;
	public int theNumber6;
	public int theNumber7;
	public int theNumber8;
	public int theNumber9;
	public int theNumber10;
	public int theNumber11;
	public int theNumber12;
	public int theNumber13;
	public int theNumber14;

	void Start() 
	{

	PlayerPrefs.SetInt("creature1IsOn", theNumber1);
	PlayerPrefs.SetInt("creature2IsOn", theNumber2);
	PlayerPrefs.SetInt("creature3IsOn", theNumber3);
	PlayerPrefs.SetInt("creature4IsOn", theNumber4);
	PlayerPrefs.SetInt("creature5IsOn", theNumber5);
	PlayerPrefs.SetInt("creature6IsOn", theNumber6);
	PlayerPrefs.SetInt("creature7IsOn", theNumber7);
	PlayerPrefs.SetInt("creature8IsOn", theNumber8);
	PlayerPrefs.SetInt("creature9IsOn", theNumber9);
	PlayerPrefs.SetInt("creature10IsOn", theNumber10);
	PlayerPrefs.SetInt("creature11IsOn", theNumber11);
	PlayerPrefs.SetInt("creature12IsOn", theNumber12);
	PlayerPrefs.SetInt("creature13IsOn", theNumber13);
	PlayerPrefs.SetInt("creature14IsOn", theNumber14);

	}
}
