/// <summary>
/// Holds a laser light and a Boss5 reference; Update does nothing.
/// </summary>
[System.Serializable]
public class FinalBossDropHolder : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject lazerLight;
	public Boss5 target;
	
	public virtual void Update()
	{
	}
	
}
