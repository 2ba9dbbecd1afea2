/*
 * Checks the conditions the gameplay scripts depend on: line of sight, hit-sound pacing, a missing
 * audio source or clip, FireEnemyPistol4's Gameover delay, the game-over buttons, and progress
 * that never drops. The tests use the same Stage scene helpers and Host time control as the job
 * tests.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : Stage
{
	[Theory]
	[MemberData (nameof (EachFire))]
	public void A_wall_between_enemy_and_player_takes_the_shots (Type fire)
	{
		Host.Load (3, () => {
			GameObject enemy = Enemy (Player ().transform, new Vector3 (0, 0, 10), fire);
			enemy.AddComponent<AudioSource> ();
			fire.GetField ("Gameover")?.SetValue (enemy.GetComponent (fire), Obj ("Gameover"));
			// A collider of radius 2 halfway between the enemy at z = 10 and the player at the
			// origin must take every shot. The enemy still plays Firing, but there is no damage,
			// no blood flag and no sound.
			Obj ("Wall", 0, 0, 5).AddComponent<Collider> ().radius = 2;
		});
		Host.Run (6);
		Assert.True (Model ().IsPlaying ("Firing"));
		Assert.Equal (100, GameController.playerHealth);
		Assert.False ((bool)fire.GetField ("isDrawBloodTexture").GetValue (null));
		Assert.Empty (Host.Sounds);
	}

	[Fact]
	public void The_hit_sound_plays_once_per_0_8_s_and_an_enemy_without_source_or_sound_still_fires ()
	{
		Host.Load (3, () => {
			Transform player = Player ().transform;
			// There are three pistol enemies: one has a source and the sound, one has no
			// AudioSource, and one has a source but a null clip.
			Enemy (player, new Vector3 (0, 0, 10), typeof (FireEnemyPistol)).AddComponent<AudioSource> ();
			Enemy (player, new Vector3 (10, 0, 0), typeof (FireEnemyPistol));
			GameObject silent = Enemy (player, new Vector3 (-10, 0, 0), typeof (FireEnemyPistol));
			silent.AddComponent<AudioSource> ();
			silent.GetComponent<FireEnemyPistol> ().EnemyFireSound = null;
		});
		Host.Run (2.7f);
		// Only the first enemy is audible. Firing starts at 1 s, and playing at most once per 0.8
		// s gives sounds at 1.0, 1.8 and 2.6 s, so 3 in total.
		Assert.Equal (3, Host.Sounds.Count);
		// All three enemies still do damage: 0.3 health per step in total, and 82 to 86 steps over
		// the 1.7 s of firing.
		Assert.InRange ((100 - GameController.playerHealth) / 0.3f, 82, 86);
		Assert.DoesNotContain (Host.Log, line => line.Contains ("Exception"));
	}

	[Fact]
	public void FireEnemyPistol4_shows_its_Gameover_3_s_after_its_first_hit ()
	{
		GameObject gameover = null;
		Host.Load (4, () => {
			GameObject enemy = Enemy (Player ().transform, new Vector3 (0, 0, 10), typeof (FireEnemyPistol4));
			enemy.GetComponent<FireEnemyPistol4> ().Gameover = gameover = Obj ("Gameover");
		});
		// The first hit comes at 1 s, so Gameover is due at 4 s: hidden at 3.9 s and shown by 4.1
		// s.
		Host.Run (3.9f);
		Assert.True (GameController.playerHealth < 100);
		Assert.False (gameover.activeSelf);
		Host.Run (0.2f);
		Assert.True (gameover.activeSelf);
	}

	[Fact]
	public void Game_over_Restart_reloads_the_scene_and_Main_Menu_loads_scene_0_with_time_running ()
	{
		Host.Load (5, () => {
			GameObject player = Player ();
			player.AddComponent<AudioSource> ();
			player.AddComponent<handsup> ().guiSkin = Skin ();
		});
		Host.Step ();
		// Health below zero also ends the game.
		GameController.playerHealth = -1;
		Host.Step ();
		Assert.Equal (0, Time.timeScale);
		// The button at 40% of the height reloads scene 5 with time running. Two steps later
		// health is back to 100 and nothing is drawn.
		Host.Click (Screen.width * 0.5f, Screen.height * 0.4f);
		Host.Step ();
		Assert.Equal (5, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Host.Step (2);
		Assert.Equal (100, GameController.playerHealth);
		Assert.Empty (Host.Drawn);
		GameController.playerHealth = -1;
		Host.Step ();
		Host.Click (Screen.width * 0.5f, Screen.height * 0.6f);
		Host.Step ();
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Theory]
	[InlineData (typeof (lvl_script))]
	[InlineData (typeof (lvl_script1))]
	[InlineData (typeof (lvl_script2))]
	[InlineData (typeof (lvl_script3))]
	[InlineData (typeof (lvl_script4))]
	[InlineData (typeof (lvl_script5))]
	[InlineData (typeof (lvl_script6))]
	[InlineData (typeof (lvl_script7))]
	[InlineData (typeof (lvl_script8))]
	[InlineData (typeof (lvl_script9))]
	[InlineData (typeof (lvl_script10))]
	public void LevelsCompleted1_is_never_lowered (Type screen)
	{
		// Progress stored at 20 must stay 20 after the screen writes its value, while time still
		// stops.
		PlayerPrefs.SetInt ("LevelsCompleted1", 20);
		Host.Load (14, () => Set (Obj ("LevelPanel").AddComponent (screen), "guiSkin", Skin ()));
		Host.Step (2);
		Assert.Equal (20, PlayerPrefs.GetInt ("LevelsCompleted1"));
		Assert.Equal (0, Time.timeScale);
	}
}
