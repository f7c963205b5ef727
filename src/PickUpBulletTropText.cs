/*
 * Each frame copies the stored "bullTotal" string from PlayerPrefs into this object's TextMesh.
 */
using UnityEngine;

public class PickUpBulletTropText : MonoBehaviour 
{
   public string bullTotalstr;

   public void Update()
   {
		bullTotalstr = PlayerPrefs.GetString("bullTotal");
       	GetComponent<TextMesh>().text = bullTotalstr;
    }
}
