/// <summary>
/// The first time the health target is at 50 or below, stopLaz latches so the test is not repeated.
/// From then on each frame copies the aim point's x onto this object and keeps its y and z.
/// </summary>
[System.Serializable]
public class LazerScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject thePlayerAimPoint;
	public QueenBossHealth target;
	public bool lazReady;
	public bool stopLaz;
	public UnityEngine.GameObject shot;
	public LazerScriptonLazerShot target2;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!stopLaz && target.enemyLife <= 50)
		{
			lazReady = true;
			stopLaz = true;
		}
		if (lazReady)
		{
			float x = thePlayerAimPoint.transform.position.x;
			var position = transform.position;
			position.x = x;
			transform.position = position;
		}
	}
	
}
