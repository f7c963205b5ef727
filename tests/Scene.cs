using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, as a freshly loaded level would.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Host.Reset();
		S_Config.b_creatureActive = false;
		S_Config.b_canMonsterShoot = true;
		S_Config.currentLevel = 0;
		SidescrollControl.extraSpeed = 0;
		SidescrollControl.buttonsOn = true;
		GameCenterBinding.reported.Clear();
		FlurryBinding.endedEvents.Clear();
		AdBinding.bannerRemoved = false;
		Counted.started = 0;
	}

	/// <summary>A scene object with blank placeholders for its art: animation, sound and a renderer.</summary>
	protected static GameObject Blank(string name, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<Animation>();
		g.AddComponent<AudioSource>();
		g.AddComponent<Renderer>();
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	protected static T Script<T>(string name, float x = 0, float y = 0) where T : Component
	{
		return Blank(name, x, y).AddComponent<T>();
	}

	protected static TextMesh Text(string name)
	{
		return Blank(name).AddComponent<TextMesh>();
	}

	protected static Transform Prefab(string name, string tag = "Untagged")
	{
		GameObject g = Blank(name);
		g.tag = tag;
		g.AddComponent<Counted>();
		Host.MakePrefab(g);
		return g.transform;
	}
}

/// <summary>Counts the copies of a prefab that reach the scene.</summary>
public class Counted : MonoBehaviour
{
	public static int started;
	void Start() { started++; }
}
