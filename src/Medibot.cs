/*
 * Heals the stored player health by one point per five seconds while it is 74 or less, counting
 * one point at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class Medibot : MonoBehaviour {
public GameObject textBoxHealth;
private int playerHealth = 0;
private bool canAdHealth=false;

	void Update () {
		StartCoroutine(Counting());
		}


     public IEnumerator Counting () {
       if(S_Config.b_creatureActive&&PlayerPrefs.GetInt("thePlayerHealth")<=74){
       // Update starts this coroutine every frame, so clearing the shared flag keeps only one wait
       // running; it stays false for the whole 5 s.
       S_Config.b_creatureActive=false;
			yield return new WaitForSeconds (5);
			playerHealth = PlayerPrefs.GetInt("thePlayerHealth");
			playerHealth = playerHealth+1;	
			PlayerPrefs.SetInt("thePlayerHealth",playerHealth);
            S_Config.b_creatureActive=true;
  }
}
}
