/// <summary>
/// Starts a boss fight once the player aim point comes within 2 units of talkTrigger.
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
		bool localBoss1;
		bool nearToPlane = talkTrigger && UnityEngine.Vector3.Distance(thePlayerAimPoint.transform.position, talkTrigger.transform.position) <= 2;
		if (nearToPlane)
		{
			// Both sounds play for every boss flag, even where no Begin is called.
			audioObject.audio.Play();
			boss.audio.Play();
			localBoss1 = true;
			if (localBoss1 == boss1)
			{
			}
			else
			{
				bool localBoss2 = true;
				if (localBoss2 == boss2)
				{
					UnityEngine.MonoBehaviour.print("Got Here");
					target2.Begin();
				}
				else
				{
					bool localBoss3 = true;
					if (localBoss3 == boss3)
					{
						target.Begin();
					}
					else
					{
						bool localBoss4 = true;
						if (localBoss4 == boss4)
						{
						}
						else
						{
							bool localBoss5 = true;
							if (localBoss5 == boss5)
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
