using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds the tests' scenes on the stand-in engine, each test from a fresh start of the game.
/// </summary>
public abstract class Stage
{
	protected static readonly AudioClip Hit = new AudioClip { name = "Hit" };
	protected static readonly Type[] Fires = { typeof (FireEnemy), typeof (FireEnemyPistol), typeof (FireEnemyPistol4), typeof (FireEnemySniper), typeof (FireEnemylevel5), typeof (FireEnemylevel11) };
	public static TheoryData<Type> EachFire => new TheoryData<Type> (Fires);

	protected Stage ()
	{
		Host.Reset ();
		Spawned.At.Clear ();
		handsup.isGameOver = false;
		FireEnemy.isDrawBloodTexture = FireEnemyPistol.isDrawBloodTexture = FireEnemyPistol4.isDrawBloodTexture = false;
		FireEnemySniper.isDrawBloodTexture = FireEnemylevel5.isDrawBloodTexture = FireEnemylevel11.isDrawBloodTexture = false;
	}

	protected static GameObject Obj (string name, float x = 0, float y = 0, float z = 0)
	{
		var o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	protected static GUISkin Skin () => new GUISkin { customStyles = Enumerable.Range (0, 7).Select (i => new GUIStyle ()).ToArray () };

	protected static void Set (Component script, string field, object value) => script.GetType ().GetField (field).SetValue (script, value);

	/// <summary>
	/// The player at the origin: tagged Player, a collider, health and both shot controllers.
	/// </summary>
	protected static GameObject Player ()
	{
		var player = Obj ("Player");
		player.tag = "Player";
		player.AddComponent<Collider> ();
		player.AddComponent<GameController> ();
		player.AddComponent<FPSInputController> ();
		player.AddComponent<FPSInputControllerMobile> ();
		return player;
	}

	/// <summary>
	/// An enemy with these components in this order, each script wired where it has the field: a
	/// Model with an Animation, Idle and Firing clips, the target, a flame prefab, a flamePos half a
	/// unit toward the target, and the hit sound.
	/// </summary>
	protected static GameObject Enemy (Transform target, Vector3 at, params Type[] components)
	{
		var enemy = Obj ("Enemy", at.x, at.y, at.z);
		var flame = Obj ("flame");
		flame.AddComponent<Spawned> ();
		var flamePos = Obj ("flamePos").transform;
		flamePos.position = at + (target.position - at).normalized * 0.5f;
		var wiring = new Dictionary<string, object> {
			["Model"] = Obj ("Model").AddComponent<Animation> ().transform,
			["Idle"] = new AnimationClip { name = "Idle" },
			["Firing"] = new AnimationClip { name = "Firing" },
			["checkHitByEnemy"] = target,
			["flame"] = flame,
			["flamePos"] = flamePos,
			["EnemyFireSound"] = Hit,
		};
		foreach (Type type in components) {
			Component c = enemy.AddComponent (type);
			foreach (var (field, value) in wiring)
				type.GetField (field)?.SetValue (c, value);
		}
		return enemy;
	}

	protected static Animation Model () => Host.Objects.First (o => o.name == "Model").GetComponent<Animation> ();

	/// <summary>
	/// Stands on the flame prefab: each copy that wakes notes where it spawned.
	/// </summary>
	public class Spawned : MonoBehaviour
	{
		public static readonly List<Vector3> At = new List<Vector3> ();

		void Awake () => At.Add (transform.position);
	}
}
