/// <summary>
/// Starts a boss encounter when the player's aim point comes within 2 units of the talk trigger. It
/// plays both audio sources, calls Begin on the Boss2 or Boss3 reference chosen by the flags, then
/// destroys the trigger.
/// </summary>
[System.Serializable]
public class IniciateBossBatlle : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject thePlayerAimPoint;
	public UnityEngine.GameObject audioObject;
	public Boss3 target;
	public Boss2 target2;
	public UnityEngine.GameObject boss;
	public UnityEngine.GameObject talkTrigger;
	public bool boss1;
	public bool boss2;
	public bool boss3;
	public bool boss4;
	public bool boss5;
	
	public virtual void Update()
	{
		// Testing talkTrigger first uses Unity's object truth test, which fails once the trigger
		// is destroyed, so Distance is never read from a destroyed trigger.
		bool nearToPlane = talkTrigger && UnityEngine.Vector3.Distance(thePlayerAimPoint.transform.position, talkTrigger.transform.position) <= 2;
		if (nearToPlane)
		{
			audioObject.audio.Play();
			boss.audio.Play();
			if (boss1)
			{
			}
			else
			{
				if (boss2)
				{
					UnityEngine.MonoBehaviour.print("Got Here");
					target2.Begin();
				}
				else
				{
					if (boss3)
					{
						target.Begin();
					}
					else
					{
						if (boss4)
						{
						}
						else
						{
							if (boss5)
							{
							}
						}
					}
				}
			}
			// Destroying the trigger stops the check from firing again; later frames skip it.
			UnityEngine.Object.Destroy(talkTrigger);
		}
	}
	
}
