/*
 * Drives each gameplay script through a small scene built with the Stage helpers and checks its
 * timed behaviour. A test passes a scene number and a setup callback to Host.Load, or registers
 * one with Host.Scene and then loads it. It then advances time with Host.Run or Host.Step and
 * asserts on drawn GUI, active objects, static fields and the loaded level. Several scripts share
 * static state, such as GameController.playerHealth, the ShootBool flags and the
 * isDrawBloodTexture flags. The Stage constructor resets these before each test, so tests must not
 * run in parallel.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// One test for each job in JOBS.md, through the scripts as a scene joins them.
/// </summary>
public class JobTests : Stage
{
	/// <summary>
	/// Each briefing type is paired with its mission number, and Play is expected to load scene
	/// mission + 1: TypeWritter3 leads to scene 4.
	/// </summary>
	[Theory]
	[InlineData (typeof (TypeWritter1), 1)]
	[InlineData (typeof (TypeWritter2), 2)]
	[InlineData (typeof (TypeWritter3), 3)]
	[InlineData (typeof (TypeWritter4), 4)]
	[InlineData (typeof (TypeWritter5), 5)]
	[InlineData (typeof (TypeWritter6), 6)]
	[InlineData (typeof (TypeWritter7), 7)]
	[InlineData (typeof (TypeWritter8), 8)]
	[InlineData (typeof (TypeWritter9), 9)]
	[InlineData (typeof (TypeWritter10), 10)]
	public void J1_briefing_types_the_mission_and_Play_loads_its_scene (Type briefing, int mission)
	{
		// Stage.Skin gives seven custom styles; the label is checked below against index 2 of this
		// same skin instance, by reference.
		GUISkin skin = Skin ();
		dynamic brief = null;
		// The briefing is added inside the load callback so it exists when the scene starts. The
		// dynamic variable lets the test set guiSkin and call MainPlayClick on whichever briefing
		// type the row gives.
		Host.Load (mission, () => {
			brief = Obj ("Briefing").AddComponent (briefing);
			brief.guiSkin = skin;
		});
		// After half a second the typewriter must have drawn only part of its text, between 7 and
		// 10 characters.
		Host.Run (0.5f);
		Draw label = Host.Drawn.Single ();
		Assert.InRange (label.text.Length, 7, 10);
		Assert.Same (skin.customStyles[2], label.style);
		// The font size follows the screen width with integer division: a 1280-pixel-wide screen
		// gives 64.
		Assert.Equal (Screen.width / 20, label.style.fontSize);
		Host.Run (8);
		string text = Host.Drawn.Single ().text;
		// The later text must begin with the earlier one, so characters are appended rather than
		// replaced.
		Assert.StartsWith (label.text, text);
		Assert.Contains ($" {mission}:\n", text);
		// One more second must change nothing, which shows typing ends within 8.5 s.
		Host.Run (1);
		Assert.Equal (text, Host.Drawn.Single ().text);
		Assert.Empty (Host.Log);
		brief.MainPlayClick ();
		Host.Step ();
		// Play must show the large activity indicator as well as load the next scene.
		Assert.Equal (AndroidActivityIndicatorStyle.Large, Host.ActivityIndicator);
		Assert.Equal (mission + 1, Application.loadedLevel);
	}

	[Fact]
	public void J2_Fire1_and_a_touch_set_ShootBool_and_each_scene_starts_it_false ()
	{
		// Both flags are set true before the load, so the assertion below proves the scene start
		// clears them.
		FPSInputController.ShootBool = FPSInputControllerMobile.ShootBool = true;
		Host.Load (2, () => Player ());
		Host.Step ();
		Assert.False (FPSInputController.ShootBool || FPSInputControllerMobile.ShootBool);
		// Fire1 sets only the desktop controller's flag; the mobile flag stays false until a
		// touch.
		Host.PressFire ();
		Host.Step ();
		Assert.True (FPSInputController.ShootBool);
		Assert.False (FPSInputControllerMobile.ShootBool);
		Host.Touch ();
		Host.Step ();
		Assert.True (FPSInputControllerMobile.ShootBool);
	}

	/// <summary>
	/// Each Check script is paired with the fire script it keeps disabled until the player shoots.
	/// </summary>
	[Theory]
	[InlineData (typeof (CheckLevel1), typeof (FireEnemyPistol))]
	[InlineData (typeof (Check3Level), typeof (FireEnemySniper))]
	[InlineData (typeof (Check5Level), typeof (FireEnemylevel5))]
	[InlineData (typeof (Check10Level), typeof (FireEnemy))]
	public void J3_enemy_idles_with_its_fire_off_until_the_first_shot (Type check, Type fire)
	{
		GameObject enemy = null;
		// The enemy stands 10 units in front of the player, who is at the origin.
		Host.Load (2, () => enemy = Enemy (Player ().transform, new Vector3 (0, 0, 10), check, fire));
		Assert.True (Model ().IsPlaying ("Idle"));
		// Six seconds without a shot must leave the fire script disabled and health at 100.
		Host.Run (6);
		var firing = (Behaviour)enemy.GetComponent (fire);
		Assert.False (firing.enabled);
		Assert.Equal (100, GameController.playerHealth);
		Host.PressFire ();
		// Up to two steps are allowed between the shot and the fire script being enabled.
		Host.Step (2);
		Assert.True (firing.enabled);
	}

	[Theory]
	[InlineData (typeof (Check4Level), typeof (FireEnemyPistol4))]
	[InlineData (typeof (Check4Level13), typeof (FireEnemyPistol))]
	public void J3_hands_up_enemy_fires_at_the_shot_and_3_s_later_shows_Gameover_and_its_death (Type check, Type fire)
	{
		GameObject enemy = null, gameover = null, handsUp = null, death = null;
		Host.Load (4, () => {
			enemy = Enemy (Player ().transform, new Vector3 (0, 0, 10), check, fire);
			Component script = enemy.GetComponent (check);
			Set (script, "Gameover", gameover = Obj ("Gameover"));
			Set (script, "handsup", handsUp = Obj ("HandsUp"));
			Set (script, "handsupdeath", death = Obj ("Death"));
			// Only fire types that declare a Gameover field receive one; the null-conditional call
			// skips the others.
			fire.GetField ("Gameover")?.SetValue (enemy.GetComponent (fire), gameover);
		});
		Host.Run (1);
		Assert.False (gameover.activeSelf || death.activeSelf);
		Assert.True (handsUp.activeSelf);
		Host.PressFire ();
		// At 2.9 s after the shot the enemy has already done damage but Gameover is still hidden.
		// By 3.1 s Gameover and the death object show and hands-up is hidden.
		Host.Run (2.9f);
		Assert.True (GameController.playerHealth < 100);
		Assert.False (gameover.activeSelf);
		Host.Run (0.2f);
		Assert.True (gameover.activeSelf && death.activeSelf);
		Assert.False (handsUp.activeSelf);
	}

	/// <summary>
	/// Each row gives the fire type, its delay in seconds before it starts firing, and the health
	/// it removes on each physics step.
	/// </summary>
	[Theory]
	[InlineData (typeof (FireEnemy), 5, 0.5f)]
	[InlineData (typeof (FireEnemyPistol), 1, 0.1f)]
	[InlineData (typeof (FireEnemyPistol4), 1, 0.1f)]
	[InlineData (typeof (FireEnemySniper), 5, 0.2f)]
	[InlineData (typeof (FireEnemylevel5), 5, 0.05f)]
	[InlineData (typeof (FireEnemylevel11), 5, 0.05f)]
	public void J4_enemy_waits_then_turns_and_fires_on_every_physics_step (Type fire, float wait, float damage)
	{
		GameObject enemy = null;
		Host.Load (3, () => {
			// The enemy sits on the player's +x side and 2 units higher, so facing the player only
			// needs a turn about the y axis.
			enemy = Enemy (Player ().transform, new Vector3 (10, 2, 0), fire);
			enemy.AddComponent<AudioSource> ();
			fire.GetField ("Gameover")?.SetValue (enemy.GetComponent (fire), Obj ("Gameover"));
		});
		// Just before the delay there is no damage, and Spawned.At holds only the entry from the
		// flame prefab's own Awake, so no copy has spawned yet.
		Host.Run (wait - 0.05f);
		Assert.Equal (100, GameController.playerHealth);
		Assert.Single (Spawned.At);
		Host.Run (0.5f);
		// The number of shots in the next half second is recovered from the health lost: 2.3 lost
		// at 0.1 per step gives 23 steps, which must be whole and between 20 and 26.
		float steps = (100 - GameController.playerHealth) / damage;
		Assert.InRange (steps, 20, 26);
		Assert.Equal (Math.Round (steps), steps, 0.05);
		// Each step spawns one flame copy, and the prefab adds one more entry, so the count equals
		// steps + 1.
		Assert.Equal (steps + 1, Spawned.At.Count, 0.05);
		var flamePos = (Transform)fire.GetField ("flamePos").GetValue (enemy.GetComponent (fire));
		Assert.All (Spawned.At.Skip (1), at => Assert.Equal (flamePos.position, at));
		// No copy named flame(Clone) is left, so every spawned flame has been destroyed again.
		Assert.DoesNotContain (Host.Objects, o => o.name == "flame(Clone)");
		// Facing a player on the -x side gives a yaw near 270 degrees. The x and z angles stay 0
		// even though the player is lower.
		Assert.Equal (0, enemy.transform.eulerAngles.x);
		Assert.InRange (enemy.transform.eulerAngles.y, 269, 272);
		Assert.Equal (0, enemy.transform.eulerAngles.z);
		Assert.True (Model ().IsPlaying ("Firing"));
		Assert.True ((bool)fire.GetField ("isDrawBloodTexture").GetValue (null));
		// The hit sound must play exactly once in this window.
		Assert.Equal (new[] { Hit }, Host.Sounds);
	}

	[Fact]
	public void J5_patrol_walks_between_waypoints_until_Check_stops_it_at_the_shot ()
	{
		GameObject enemy = null;
		Host.Load (3, () => {
			// The fire script is disabled at setup so only patrolling moves the enemy until Check
			// reacts to the shot.
			enemy = Enemy (Player ().transform, new Vector3 (0, 0, 10), typeof (NavMeshAgent), typeof (Patrolling), typeof (FireEnemyPistol), typeof (Check));
			enemy.GetComponent<FireEnemyPistol> ().enabled = false;
			enemy.GetComponent<Patrolling> ().points = new[] { Obj ("A", 5, 0, 10).transform, Obj ("B", -5, 0, 10).transform };
		});
		// The waypoints are at x = 5 and x = -5, and the enemy starts at x = 0. The ranges checked
		// after 1.3 s and after each further 2.6 s show it reaching one end and turning back.
		Host.Run (1.3f);
		Assert.InRange (enemy.transform.position.x, 4, 5);
		Host.Run (2.6f);
		Assert.InRange (enemy.transform.position.x, -5, -4);
		Host.Run (2.6f);
		Assert.InRange (enemy.transform.position.x, 4, 5);
		// After the shot the position must freeze, the fire script must be enabled, and both
		// Patrolling and NavMeshAgent must be disabled.
		Host.PressFire ();
		Host.Step ();
		Vector3 stopped = enemy.transform.position;
		Host.Run (1);
		Assert.Equal (stopped, enemy.transform.position);
		Assert.True (enemy.GetComponent<FireEnemyPistol> ().enabled);
		Assert.False (enemy.GetComponent<Patrolling> ().enabled || enemy.GetComponent<NavMeshAgent> ().enabled);
	}

	[Fact]
	public void J6_EnemyIdle_idles_until_the_shot_then_runs_to_Target1_and_idles_there ()
	{
		GameObject enemy = null;
		Host.Load (7, () => {
			Player ();
			enemy = Obj ("Enemy", 0, 0, 10);
			enemy.AddComponent<Animator> ();
			var idle = enemy.AddComponent<EnemyIdle> ();
			// The first target is at the enemy's start and the second is at z = 14, which is where
			// the enemy should run.
			idle.Target = new[] { Obj ("Post", 0, 0, 10).transform, Obj ("Camp", 0, 0, 14).transform };
			idle.speed = 4;
		});
		Animator anim = enemy.GetComponent<Animator> ();
		Host.Run (1);
		Assert.True (anim.GetBool ("Idle") && !anim.GetBool ("Run"));
		Host.PressFire ();
		// Half a second at speed 4 covers 2 units from z = 10, so z must lie between 11 and 13.
		Host.Run (0.5f);
		Assert.True (anim.GetBool ("Run") && !anim.GetBool ("Idle"));
		Assert.InRange (enemy.transform.position.z, 11, 13);
		Host.Run (1);
		// After a further second the enemy must stand exactly on the target and be idle again.
		Assert.Equal (new Vector3 (0, 0, 14), enemy.transform.position);
		Assert.True (anim.GetBool ("Idle") && !anim.GetBool ("Run"));
	}

	[Theory]
	[MemberData (nameof (EachFire))]
	public void J7_blood_covers_the_screen_while_a_flag_is_set_and_every_flag_clears_0_3_s_later (Type flagOf)
	{
		var blood = new Texture ();
		// All six flags are collected so the test can check that every one clears, not only the
		// flag it set.
		var flags = Fires.Select (t => t.GetField ("isDrawBloodTexture")).ToArray ();
		Host.Load (2, () => Obj ("Player").AddComponent<blooood> ().Blood = blood);
		Host.Step ();
		Assert.Empty (Host.Drawn);
		// Setting one flag alone must draw the blood texture over the whole screen.
		flagOf.GetField ("isDrawBloodTexture").SetValue (null, true);
		Host.Step ();
		Draw overlay = Host.Drawn.Single ();
		Assert.Same (blood, overlay.texture);
		Assert.Equal (new Rect (0, 0, Screen.width, Screen.height), overlay.rect);
		foreach (var flag in flags)
			flag.SetValue (null, true);
		// The overlay is still drawn at 0.25 s and gone by 0.35 s, with every flag cleared, which
		// puts the clearing delay between the two.
		Host.Run (0.25f);
		Assert.NotEmpty (Host.Drawn);
		Host.Run (0.1f);
		Assert.All (flags, flag => Assert.False ((bool)flag.GetValue (null)));
		Assert.Empty (Host.Drawn);
	}

	[Fact]
	public void J8_each_scene_starts_at_full_health_and_at_zero_the_game_over_panel_stops_time ()
	{
		var gameOver = new Texture ();
		// Health is preset to 3 to prove that the scene start restores it to 100.
		GameController.playerHealth = 3;
		Host.Load (5, () => {
			GameObject player = Player ();
			player.AddComponent<AudioSource> ();
			var panel = player.AddComponent<handsup> ();
			panel.guiSkin = Skin ();
			panel.gameOver = gameOver;
		});
		Host.Step ();
		Assert.Equal (100, GameController.playerHealth);
		Assert.Empty (Host.Drawn);
		// At zero health the game-over texture must be drawn and time must stop.
		GameController.playerHealth = 0;
		Host.Step ();
		Assert.Contains (Host.Drawn, d => d.texture == gameOver);
		Assert.Equal (0, Time.timeScale);
	}

	/// <summary>
	/// The count is how many enemy fields the clear script has; the setup fills Enemy1 through
	/// EnemyN.
	/// </summary>
	[Theory]
	[InlineData (typeof (Level2_clear), 2)]
	[InlineData (typeof (Level5_clear), 3)]
	[InlineData (typeof (Level6_clear), 4)]
	[InlineData (typeof (Level7_clear), 2)]
	public void J9_level_panel_shows_2_5_s_after_the_last_enemy_dies_and_not_while_one_lives (Type clear, int count)
	{
		GameObject level = null, gun = null;
		var enemies = new GameObject[count];
		// Each Host.Load(6) runs this setup again, so every round reassigns level, gun and the
		// enemies array to new objects.
		Host.Scene (6, () => {
			Component script = Obj ("Clear").AddComponent (clear);
			Set (script, "level", level = Obj ("Level"));
			Set (script, "Gun", gun = Obj ("Gun"));
			for (int i = 0; i < count; i++)
				Set (script, "Enemy" + (i + 1), enemies[i] = Obj ("Enemy"));
		});
		// Each round keeps one different enemy alive and destroys the rest; 3 s later the panel
		// must still be hidden.
		for (int alive = 0; alive < count; alive++) {
			Host.Load (6);
			Host.Step ();
			Assert.False (level.activeSelf);
			Assert.True (gun.activeSelf);
			foreach (GameObject enemy in enemies.Where ((e, i) => i != alive))
				Object.Destroy (enemy);
			Host.Run (3);
			Assert.False (level.activeSelf);
		}
		// The last round left only enemies[count - 1] alive. Destroying it must show the panel
		// after 2.5 s: hidden at 2.4 s, shown by 2.6 s, with the gun hidden.
		Object.Destroy (enemies[count - 1]);
		Host.Run (2.4f);
		Assert.False (level.activeSelf);
		Host.Run (0.2f);
		Assert.True (level.activeSelf);
		Assert.False (gun.activeSelf);
	}

	[Theory]
	[InlineData (typeof (Level8_clear), 20)]
	[InlineData (typeof (Level9_clear), 27)]
	public void J9_one_enemy_level_shows_its_panel_and_Gameover_when_its_time_runs_out (Type clear, float seconds)
	{
		GameObject level = null, gun = null, enemy = null, gameover = null;
		Host.Load (8, () => {
			Component script = Obj ("Clear").AddComponent (clear);
			Set (script, "level", level = Obj ("Level"));
			Set (script, "Gun", gun = Obj ("Gun"));
			Set (script, "Enemy1", enemy = Obj ("Enemy"));
			Set (script, "Gameover", gameover = Obj ("Gameover"));
		});
		// The row's seconds is the time limit: at 0.2 s before it nothing shows, and by 0.1 s
		// after it Gameover shows without the panel.
		Host.Run (seconds - 0.2f);
		Assert.False (level.activeSelf || gameover.activeSelf);
		Host.Run (0.3f);
		Assert.True (gameover.activeSelf);
		Assert.False (level.activeSelf);

		// On the second load the enemy dies at 2 s, so the panel shows and a full time limit later
		// Gameover has still not appeared.
		Host.Load (8);
		Host.Run (2);
		Object.Destroy (enemy);
		Host.Run (2.6f);
		Assert.True (level.activeSelf);
		Assert.False (gun.activeSelf);
		Host.Run (seconds);
		Assert.False (gameover.activeSelf);
	}

	/// <summary>
	/// The second value is the scene that the Next button must load.
	/// </summary>
	[Theory]
	[InlineData (typeof (lvl_script), 13)]
	[InlineData (typeof (lvl_script1), 14)]
	[InlineData (typeof (lvl_script2), 15)]
	[InlineData (typeof (lvl_script3), 16)]
	[InlineData (typeof (lvl_script4), 17)]
	[InlineData (typeof (lvl_script5), 18)]
	[InlineData (typeof (lvl_script6), 19)]
	[InlineData (typeof (lvl_script7), 20)]
	[InlineData (typeof (lvl_script8), 21)]
	[InlineData (typeof (lvl_script9), 22)]
	[InlineData (typeof (lvl_script10), 23)]
	public void J10_level_complete_saves_progress_stops_time_and_its_buttons_lead_on (Type screen, int next)
	{
		Texture complete = new Texture (), complete1 = new Texture ();
		// The stored progress starts at 5 and must be raised to 11 by the first step.
		PlayerPrefs.SetInt ("LevelsCompleted1", 5);
		Host.Scene (12, () => {
			Component script = Obj ("LevelPanel").AddComponent (screen);
			Set (script, "guiSkin", Skin ());
			Set (script, "level_Complete", complete);
			Set (script, "level_Complete1", complete1);
		});
		Host.Load (12);
		Host.Step ();
		Assert.Equal (1, PlayerPrefs.GetInt ("level_ads"));
		Assert.Equal (11, PlayerPrefs.GetInt ("LevelsCompleted1"));
		Assert.Equal (new[] { complete, complete1 }, Host.Drawn.Where (d => d.texture).Select (d => d.texture));
		// Time still runs on the first step and is stopped on the second.
		Assert.Equal (1, Time.timeScale);
		Host.Step ();
		Assert.Equal (0, Time.timeScale);
		// The button at 64% of the screen height must open an https address and resume time.
		Host.Click (Screen.width * 0.5f, Screen.height * 0.64f);
		Host.Step ();
		Assert.StartsWith ("https://", Host.OpenedUrl);
		Assert.Equal (1, Time.timeScale);
		Host.Step (2);
		// The button at 80% of the height returns to scene 0 with time running.
		Host.Click (Screen.width * 0.5f, Screen.height * 0.8f);
		Host.Step ();
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Host.Load (12);
		Host.Step (2);
		// The button at 47% of the height loads the next scene.
		Host.Click (Screen.width * 0.5f, Screen.height * 0.47f);
		Host.Step ();
		Assert.Equal (next, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void J11_cube_shows_Gameover_50_s_into_the_scene ()
	{
		GameObject gameover = null;
		Host.Load (9, () => Obj ("Timer").AddComponent<cube> ().Gameover = gameover = Obj ("Gameover"));
		// Gameover must appear between 49.9 s and 50.1 s.
		Host.Run (49.9f);
		Assert.False (gameover.activeSelf);
		Host.Run (0.2f);
		Assert.True (gameover.activeSelf);
	}

	[Fact]
	public void J12_traffic_shows_car1_then_car2_after_5_s_and_car3_after_10_s ()
	{
		Car traffic = null;
		Host.Load (10, () => {
			traffic = Obj ("Traffic").AddComponent<Car> ();
			traffic.car1 = Obj ("Car1");
			traffic.car2 = Obj ("Car2");
			traffic.car3 = Obj ("Car3");
		});
		// Until 4.9 s only car1 is active; car2 appears by 5.1 s and car3 by 10.1 s.
		Host.Run (4.9f);
		Assert.Equal (new[] { true, false, false }, new[] { traffic.car1.activeSelf, traffic.car2.activeSelf, traffic.car3.activeSelf });
		Host.Run (0.2f);
		Assert.True (traffic.car2.activeSelf);
		Assert.False (traffic.car3.activeSelf);
		Host.Run (5);
		Assert.True (traffic.car3.activeSelf);
	}
}
