// Plays mission 1 as the game would, on the stand-in engine: the host builds each scene in code,
// presses the keys and prints what the scripts show.
using System;
using System.Linq;
using UnityEngine;

TypeWritter1 briefing = null;
GameObject player = null, level = null, gun = null, enemy1 = null, enemy2 = null;
var blood = new Texture { name = "Blood" };
var complete = new Texture { name = "level_Complete" };

Host.Reset ();
Host.Scene (1, () => {
	briefing = new GameObject ("Briefing").AddComponent<TypeWritter1> ();
	briefing.guiSkin = Skin ();
});
Host.Scene (2, () => {
	player = new GameObject ("Player") { tag = "Player" };
	player.transform.position = new Vector3 (0, 1, 0);
	player.AddComponent<Collider> ();
	player.AddComponent<GameController> ();
	player.AddComponent<FPSInputController> ();
	player.AddComponent<blooood> ().Blood = blood;
	player.AddComponent<AudioSource> ();
	var panel = player.AddComponent<handsup> ();
	panel.guiSkin = Skin ();
	panel.gameOver = new Texture { name = "gameOver" };
	enemy1 = Enemy ("Enemy1", new Vector3 (-6, 12, 30));
	enemy2 = Enemy ("Enemy2", new Vector3 (6, 12, 30));
	gun = new GameObject ("Gun");
	level = new GameObject ("LevelPanel");
	var screen = level.AddComponent<lvl_script> ();
	screen.guiSkin = Skin ();
	screen.level_Complete = complete;
	screen.level_Complete1 = new Texture { name = "level_Complete1" };
	var clear = new GameObject ("LevelClear").AddComponent<Level2_clear> ();
	clear.level = level;
	clear.Gun = gun;
	clear.Enemy1 = enemy1;
	clear.Enemy2 = enemy2;
});

Console.WriteLine ("Scene 1, the briefing.");
Host.Load (1);
// Run(4) steps round(4 / (1/60)) = 240 frames; the first runs Start for each script of the
// briefing scene.
Host.Run (4);
// Single throws unless the last frame's GUI pass drew exactly one item, so the briefing must show
// only its label by then.
string label = Host.Drawn.Single ().text;
Console.WriteLine ($"  after 4 s the label reads: \"{string.Join (" / ", label.Split ('\n').Select (l => l.Trim ()).Where (l => l != ""))}\"");
// MainPlayClick is called directly instead of through a click. A LoadLevel made there only sets
// the pending scene, which the next Step loads at the end of its frame.
briefing.MainPlayClick ();
Host.Step ();
Console.WriteLine ($"  Play: activity indicator {Host.ActivityIndicator}, scene {Application.loadedLevel} loaded");

Console.WriteLine ("Scene 2, mission 1: two enemies on the rooftops.");
// Starts run in this first frame, so GameController sets health to 100 and FPSInputController
// clears ShootBool before any shot.
Host.Run (1);
Console.WriteLine ($"  after 1 s: health {GameController.playerHealth}, shot fired {FPSInputController.ShootBool}");
// The press is read by Update in the next frame only and is cleared at that frame's end, so it
// counts once.
Host.PressFire ();
Host.Run (1.2f);
Console.WriteLine ($"  the player fires; 1.2 s later: both enemies firing {enemy1.GetComponent<FireEnemyPistol> ().enabled && enemy2.GetComponent<FireEnemyPistol> ().enabled}, health {GameController.playerHealth:F1}, hit sounds {Host.Sounds.Count}, blood overlay drawn {Host.Drawn.Any (d => d.texture == blood)}");
// Destroy with no delay takes effect at the end of the next stepped frame, after that frame's
// OnGUI.
UnityEngine.Object.Destroy (enemy1);
UnityEngine.Object.Destroy (enemy2);
Host.Run (2.6f);
Console.WriteLine ($"  both enemies shot; 2.5 s later: level panel shown {level.activeSelf}, gun shown {gun.activeSelf}, level-complete screen drawn {Host.Drawn.Any (d => d.texture == complete)}");
Console.WriteLine ($"  LevelsCompleted1 saved as {PlayerPrefs.GetInt ("LevelsCompleted1")}, time scale {Time.timeScale}");
// The click lands at (640, 338.4) on the 1280 by 720 screen. A GUI.Button answers true in the next
// frame's OnGUI if its rect holds that point, and a scene load asked for there happens at the end
// of the same frame.
Host.Click (Screen.width * 0.5f, Screen.height * 0.47f);
Host.Step ();
Console.WriteLine ($"  Next: scene {Application.loadedLevel} loaded, time scale {Time.timeScale}");

// Every GUI script here gets a new skin with seven blank custom styles.
static GUISkin Skin () => new GUISkin { customStyles = Enumerable.Range (0, 7).Select (i => new GUIStyle ()).ToArray () };

// Reads player.transform, so it must be called after the player is made in the scene builder.
GameObject Enemy (string name, Vector3 position)
{
	var enemy = new GameObject (name);
	enemy.transform.position = position;
	var model = new GameObject (name + "Model").AddComponent<Animation> ();
	var idle = new AnimationClip { name = "Idle" };
	var check = enemy.AddComponent<CheckLevel1> ();
	check.Model = model.transform;
	check.Idle = idle;
	var fire = enemy.AddComponent<FireEnemyPistol> ();
	fire.checkHitByEnemy = player.transform;
	fire.flame = new GameObject ("Flame");
	fire.flamePos = new GameObject (name + "FlamePos").transform;
	// The flame sits 0.2 up and 0.5 toward the player; for Enemy1 at (-6, 12, 30) that is (-6,
	// 12.2, 29.5).
	fire.flamePos.position = position + new Vector3 (0, 0.2f, -0.5f);
	fire.Model = model.transform;
	fire.Idle = idle;
	fire.Firing = new AnimationClip { name = "Firing" };
	fire.EnemyFireSound = new AudioClip { name = "EnemyFireSound" };
	enemy.AddComponent<AudioSource> ();
	return enemy;
}
