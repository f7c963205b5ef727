/*
 * Fires a laser in a loop. Once target.healed has latched lazReady, each ShootLazer pass waits 5
 * s, readies lazerObj, waits 5 s more and plays a shot picked by lazerObj's x. Every pass then
 * waits 1 s and Reset starts a new one, so an unready laser is polled each second.
 */
using System.Collections;

[System.Serializable]
public class LazerScriptonLazerShot : UnityEngine.MonoBehaviour
{
	public Boss3 target;
	public UnityEngine.GameObject lazerObj;
	public bool lazReady;
	public UnityEngine.Transform explosion;
	public UnityEngine.GameObject thisLaz;
	public LazerScript target2;
	
	public virtual void Start()
	{
		StartCoroutine(ShootLazer());
	}
	
	public virtual System.Collections.IEnumerator ShootLazer()
	{
		if (target.healed) lazReady = true;
		if (lazReady)
		{
			yield return new UnityEngine.WaitForSeconds(5);
			lazerObj.animation.Play("ReadyLazer");
			lazerObj.audio.Play();
			yield return new UnityEngine.WaitForSeconds(5);
			// Inclusive x bands: about -5.48 to 3.16 and 29.31 to 38.57 play ShootLazerMedium,
			// 3.16 to 11.88 and 20.80 to 29.31 play ShootLazer, 11.88 to 20.80 plays
			// ShootLazerTop; e.g. x = 15 plays the top shot, and an x outside every band plays
			// nothing.
			if (!(lazerObj.transform.position.x < 3.163854f))
			if (!(lazerObj.transform.position.x > 11.88113f))
			{
				animation.Play("ShootLazer");
				audio.Play();
			}
			if (!(lazerObj.transform.position.x < 20.79716f))
			if (!(lazerObj.transform.position.x > 29.3149f))
			{
				animation.Play("ShootLazer");
				audio.Play();
			}
			if (!(lazerObj.transform.position.x < -5.47719f))
			if (!(lazerObj.transform.position.x > 3.163853f))
			{
				animation.Play("ShootLazerMedium");
				audio.Play();
			}
			if (!(lazerObj.transform.position.x < 29.31491f))
			if (!(lazerObj.transform.position.x > 38.57359f))
			{
				animation.Play("ShootLazerMedium");
				audio.Play();
			}
			if (!(lazerObj.transform.position.x < 11.88114f))
			if (!(lazerObj.transform.position.x > 20.79715f))
			{
				animation.Play("ShootLazerTop");
				audio.Play();
			}
		}
		yield return new UnityEngine.WaitForSeconds(1);
		Reset();
	}
	
	public virtual void Reset()
	{
		StartCoroutine(ShootLazer());
	}
	
}
