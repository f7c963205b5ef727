/*
 * Each frame sets the title from whichever ButtonVariables flags are true. The checks run in
 * order, so when several are true the last wins: shop plus creatures shows CREATURES GEAR. If none
 * are true, the text stays as it was.
 */
using UnityEngine;

public class TitleScript : MonoBehaviour 
{
    
	public TextMesh tm;
	public ButtonVariables target;
	bool isTrue                = true;
		
	void Start () 
	{
		tm = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
	}
	
	void Update()
	{
	
        if (target.play == isTrue)
	     tm.text = "LEVELS"; 

		if (target.instruc == isTrue)
	     tm.text = "INSTRUCTIONS";

		if (target.sett == isTrue)
	     tm.text = "SETTINGS";

		if (target.shop == isTrue)
	     tm.text = "SHOP"; 

		if (target.troph == isTrue)
	     tm.text = "TROPHIES";

		if (target.weapons == isTrue)
		tm.text = "WEAPON GEAR";

		if (target.creatures == isTrue)
		tm.text = "CREATURES GEAR";
	}
}
