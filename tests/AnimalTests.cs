/*
 * Plays scenes through command strings given to Run (load, wait, set, spawn) and judges each
 * animal by the clip its Animation last got, by its position, and by whether its object still
 * tests true. Animals are found by name in Engine.Active's order, with an index for clones that
 * share a name. Legs turns a walker's boolean fields, read once a second, into the order of
 * waypoints it takes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 14 to 18: the animals.
public class AnimalTests : Play {

	static GameObject Animal (string name, int nth = 0) {
		// nth counts from 0; ElementAt throws when fewer objects share the name.
		return Engine.Active ().Where (o => o.name == name).ElementAt (nth);
	}

	static string Playing (GameObject animal) {
		return animal.animation.playing;
	}

	// The death clip plays at once, and the animal is gone once its delay has passed.
	static void Dies (GameObject animal, string set, float delay, string clip = "death") {
		Run ("set " + set);
		Run ("wait 0.1");
		Assert.Equal (clip, Playing (animal));
		// Invariant formatting keeps a decimal point under any culture, so 2.1f becomes "wait
		// 2.1", never "wait 2,1".
		Run (System.FormattableString.Invariant ($"wait {delay}"));
		// Uses Object's bool conversion, which is false once the object is destroyed.
		Assert.False (animal);
	}

	static bool GameOver () {
		return Script<LevelCompeletedOrGameOver> ().GameOver;
	}

	// The legs that a waypoint walker takes, second by second.
	static List<string> Legs (string walker, float seconds, params string[] flags) {
		// Single throws unless the walker carries exactly one MonoBehaviour, the script whose
		// fields are read.
		MonoBehaviour script = Animal (walker).GetComponents<MonoBehaviour> ().Single ();
		List<string> legs = new List<string> ();
		// One sample per whole second: 62 gives samples at 0 to 61 s, each taken before a 1 s
		// wait.
		for (int i = 0; i < seconds; i++) {
			// The first flag in the given order whose public field is true wins, so the order
			// breaks ties; First throws if none is true.
			string leg = flags.First (f => (bool)script.GetType ().GetField (f).GetValue (script));
			// Repeats collapse, so B1, B1, B2 is kept as B1, B2; LastOrDefault gives null on an
			// empty list, so the first sample is always kept.
			if (legs.LastOrDefault () != leg)
				legs.Add (leg);
			Run ("wait 1");
		}
		return legs;
	}

	[Fact]
	public void Job14_Boar_WhenOneIsGoneTheRestChargeThePlayer_Attack2WithinReach () {
		Hunt (2);
		GameObject first = Animal ("BOAR(Clone)"), second = Animal ("BOAR(Clone)", 1);
		Run ("wait 1");
		Assert.Equal ("walk", Playing (second));
		Vector3 at = first.transform.position;
		Run (System.FormattableString.Invariant ($"spawn Bullet {at.x - 12} {at.y} {at.z}"));
		Run ("wait 0.1");
		Assert.Equal ("run", Playing (first));
		Assert.Equal ("walk", Playing (second));
		Dies (first, "BOAR(Clone)#1 BoarStage 2", 2.1f);
		Run ("wait 0.1");
		Assert.Equal ("run", Playing (second));
		Assert.False (GameOver ());
		Run ("wait 10");
		Assert.True (Vector3.Distance (second.transform.position, new Vector3 (60, 0, 178)) < 3.2f);
		Assert.Equal ("attack2", Playing (second));
		Assert.True (GameOver ());
	}

	[Fact]
	public void Job15_Bear_Stage2ChargesAndRoars_Stage3DeadPlays2LegsDeathAndGoes () {
		Hunt (1);
		GameObject bear = Animal ("BEAR(Clone)");
		Run ("set BEAR(Clone)#1 BearStage 2");
		Run ("wait 0.1");
		Assert.Equal ("run", Playing (bear));
		Run ("wait 15");
		Assert.Equal ("2LegsRoar", Playing (bear));
		Run ("set BEAR(Clone)#1 BearStage 3");
		Dies (bear, "BEAR(Clone)#1 dead true", 2, "2LegsDeath");
	}

	[Fact]
	public void Job16_WolfAndLion_ABulletMakesItChargeThePlayer_Attack_Death () {
		Hunt (3);
		GameObject shot = Animal ("B_Wolf(Clone)"), other = Animal ("B_Wolf(Clone)", 1);
		// Taken before the wolf is destroyed, so its isKinematic can still be checked afterwards.
		Rigidbody body = other.rigidbody;
		// #2 pairs with nth 1 here, as #1 does with nth 0 in Job14.
		Dies (other, "B_Wolf(Clone)#2 BoarStage 2", 2.1f);
		Assert.True (body.isKinematic);
		Assert.Equal ("walk", Playing (shot));
		Vector3 at = shot.transform.position;
		Run (System.FormattableString.Invariant ($"spawn Bullet {at.x} {at.y} {at.z + 16}"));
		Run ("wait 0.1");
		Assert.Equal ("run", Playing (shot));
		Assert.False (GameOver ());
		Run ("wait 10");
		Assert.Equal ("attack2", Playing (shot));
		Assert.True (GameOver ());
	}

	[Fact]
	public void Job17_STAG_WalksThenRunsOnceAStagIsGone_StageState2Dies () {
		Run ("load 1");
		GameObject stag = Animal ("STAG");
		Assert.Equal ("walk", Playing (stag));
		Dies (Animal ("stag1"), "stag1 deadL3 true", 5);
		Assert.Equal ("run", Playing (stag));
		Assert.Equal (2, Running.stageState);
		Dies (stag, "STAG StageState 2", 3.2f);
	}

	[Fact]
	public void STAG_RunsWhenRunningStageStateIs2 () {
		Run ("load 1");
		// stageState is reached through the type, so it is static: setting it moves STAG with no
		// set command, and the value is not tied to this scene load.
		Running.stageState = 2;
		Run ("wait 0.1");
		Assert.Equal ("run", Playing (Animal ("STAG")));
	}

	[Fact]
	public void Job17_Stag2_L2_WalksToT2ThenIdles_DeadL2Dies () {
		Run ("load 1");
		GameObject stag = Animal ("Stag2_L2");
		Assert.Equal ("walk", Playing (stag));
		Run ("wait 10");
		Assert.True (Vector3.Distance (stag.transform.position, GameObject.Find ("T2").transform.position) <= 5);
		Assert.Equal ("idle1", Playing (stag));
		Dies (stag, "Stag2_L2 deadL2 true", 3.4f);
	}

	[Fact]
	public void Job17_stagL4_AndStagL5_WalkTheirLoops_SwitchedByTheBoxes () {
		Run ("load 1");
		// B5 is sampled too but must never be the first true flag in any second.
		Assert.Equal (new [] { "B1", "B2", "B3", "B4", "B1" }, Legs ("stagL4", 62, "B1", "B2", "B3", "B4", "B5"));
		Run ("load 1");
		Assert.Equal (new [] { "B1", "B2", "B3", "B4", "B1" }, Legs ("stagL5", 38, "B1", "B2", "B3", "B4"));
		Dies (Animal ("stagL5"), "stagL5 dead true", 2.5f);
	}

	[Fact]
	public void Job17_stag_movement_WalksThePointsSwitchedByTheirTriggers_DeadDies () {
		Run ("load 1");
		Assert.Equal (new [] { "bool1", "bool3", "bool2", "bool1" }, Legs ("stag_movement", 32, "bool1", "bool2", "bool3"));
		Dies (Animal ("stag_movement"), "stag_movement dead true", 5.3f);
	}

	[Fact]
	public void Job18_Rabbit_IdlesRunsAndDies_ElephantWalksToItsTargetThenIdles () {
		Run ("load 1");
		GameObject rabbit = Animal ("RABBIT"), elephant = Animal ("Elephant");
		Assert.Equal ("idle2", Playing (rabbit));
		Assert.Equal ("walk", Playing (elephant));
		Run ("set RABBIT RabbitState 2");
		Run ("wait 8.5");
		Assert.Equal ("run", Playing (rabbit));
		Assert.True (Vector3.Distance (rabbit.GetComponent<RABBIT> ().target, rabbit.transform.position) < 43);
		Assert.Equal ("idleLookAround", Playing (elephant));
		Dies (rabbit, "RABBIT RabbitState 3", 2);
	}

	[Fact]
	public void Job18_MenuAnimalRunsToTarget1ThenTarget2_EnemyRuns () {
		// No load: MenuAnimal and Enemy must be in the scene that is current when the test starts.
		GameObject animal = Animal ("MenuAnimal"), enemy = Animal ("Enemy");
		Vector3 enemyFrom = enemy.transform.position;
		Run ("wait 10");
		Assert.True (Vector3.Distance (animal.transform.position, new Vector3 (161, 0, 92)) < 0.5f);
		Assert.Equal ("run", Playing (animal));
		Run ("wait 10");
		// 95 - 30 allows up to 65 units from (66, 0, 82).
		Assert.True (Vector3.Distance (animal.transform.position, new Vector3 (66, 0, 82)) < 95 - 30);
		Assert.Equal ("Run", Playing (enemy));
		Assert.True (Vector3.Distance (enemy.transform.position, enemyFrom) > 1);
	}
}
