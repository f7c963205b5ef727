/*
 * Clicking or tapping this object's collider shows one creature's details. It shifts gunImage's
 * texture vertically to gunTexturePosition and fills five text meshes, adding label prefixes to
 * four of them. It then stores creatureNumber under creatureIsSelected in PlayerPrefs, so the
 * choice outlasts the scene.
 */
using UnityEngine;

public class CreatureToLoad : MonoBehaviour 
{
	  
  public int creatureNumber;
  public GameObject creatureHeading;
  public string creatureHeadingText;
  public GameObject creatureType;
  public string creatureTypeText;
  public GameObject Strenght;
  public string StrenghtText;
  public GameObject weaponFire;
  public string weaponFireText;
  public GameObject maxBullets;
  public string maxBulletsText;
  public GameObject gunImage;
  public float gunTexturePosition;
 


	void OnMouseDown()
	{

		gunImage.renderer.material.mainTextureOffset = new Vector2 (0,gunTexturePosition);

		 creatureHeading.GetComponent<TextMesh>().text = creatureHeadingText;
		 creatureType.GetComponent<TextMesh>().text = "Type: " + creatureTypeText;
		 Strenght.GetComponent<TextMesh>().text = "Strenght: " + StrenghtText;
		 weaponFire.GetComponent<TextMesh>().text = "Weapon Fire: " + weaponFireText;
		 maxBullets.GetComponent<TextMesh>().text = "Ammo: " + maxBulletsText;
  	   	 PlayerPrefs.SetInt("creatureIsSelected",creatureNumber);
   
	}


}
