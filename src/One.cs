/*
 * Runs one scripted scene from start to finish: an intro cutscene, a rival who chases the player,
 * and then a one-on-one turn battle that ends by loading the Menu scene. Start hides the player
 * and starts Intro. X and C later run the chase and open the battle, where CheckPokemon and
 * CheckEnemyPokemon use the PlayerPrefs Slot1 choice to pick models, types, stats and moves for
 * both sides. A turn runs UseMove, ExecuteMove, the EnemyAttack coroutine, EnemyUseMove and
 * EnemyExecuteMove, and four damage methods turn level, Attack, Defense, base power and a type
 * chart into HealthDealer calls. CheckHealth and Die then read Stat_ to decide whether the next
 * turn opens or an ending runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class One : MonoBehaviour
{

	/// <summary>
	/// blk is faded between alpha 1 (blanked) and 0 (clear) at every scene change. top and bottom
	/// always fade together, either through TopBottomToggle or through direct CrossFadeAlpha calls
	/// in Intro and X.
	/// </summary>
	public Image blk, top, bottom;
	/// <summary>
	/// Introtxt is visible only during Intro. CC carries the rival line that C_ writes and that C
	/// clears when the battle opens. bttleTxt is the one battle message line: both sides' move
	/// texts and the ending lines overwrite it in turn.
	/// </summary>
	public Text Introtxt, CC, bttleTxt;
	/// <summary>
	/// IntroAn is switched off when Intro finishes. The three cameras are switched in order during
	/// the intro, and each switch disables the camera before it.
	/// </summary>
	public GameObject IntroAn, cam1, cam2, cam3;
	/// <summary>
	/// X and C fetch a CapsuleCollider, a NavMeshAgent, an Animator with a HumanIdle state and a
	/// child named Spot from this object, so all four must be present.
	/// </summary>
	public GameObject Gary;

	/// <summary>
	/// panels is shown only for the short pause before the battle. bp is hidden while a turn plays
	/// out and once either side has died. CheckPokemon activates one of mych, mysq and myb, and
	/// CheckEnemyPokemon activates one of ch, sq and b. battle is enabled when the fight opens.
	/// </summary>
	public GameObject panels, bp, mych, mysq, myb, ch, sq, b, battle;
	/// <summary>
	/// C assigns battle_ to audio_ and restarts it when the rival stops in front of the player.
	/// </summary>
	public AudioSource audio_;
	public AudioClip battle_;
	/// <summary>
	/// These are found by scene lookups in Start, not assigned in the inspector, and are switched
	/// on and off during the intro and the chase.
	/// </summary>
	GameObject player, joystick, ai2;
	RotateCamera rc;
	/// <summary>
	/// While this is true, C keeps steering the rival toward the player every frame. In this class
	/// only S sets it to false.
	/// </summary>
	bool chase;

	/// <summary>
	/// MoveChecker and EnemyMoveChecker fill these slots. An empty string marks an unused slot, and
	/// EnemyUseMove counts a side's moves by testing the later slots for emptiness.
	/// </summary>
	[HideInInspector]
	public string Move1, Move2, Move3, Move4, EnemyMove1, EnemyMove2, EnemyMove3, EnemyMove4;

	[Header("MOVELIST")]
	public string CurrentEnemyPokemon;
	[HideInInspector]
	public bool canAttack = true, e_canAttack = true;
	/// <summary>
	/// ChangeCurrentE_Pokemon sets all three enemy references. CurrentEnemyPokemonClass supplies
	/// the enemy's Attack to DealDamage and its Defense to EnemyDealDamage.
	/// </summary>
	public GameObject CurrentEnemyPokemonGO;
	public EnemyPokemon CurrentEnemyPokemonClass;
	/// <summary>
	/// Stat_ holds the health values that decide the battle: CurrentVal for the player and
	/// CurrentVal_E for the enemy. HealthDealer lowers them and CheckHealth compares them with 0.
	/// </summary>
	public Stat Stat_;
	public Text Move1Txt;

	/// <summary>
	/// C sets this to 5 before CheckEnemyPokemon, because ChangeCurrentE_Pokemon copies it into the
	/// enemy component's Level. DealDealDamage and DealDualDamage also read it directly as the
	/// attacker's level.
	/// </summary>
	public int EnemyLevel;

	[HideInInspector]
	public HealthBar MyBar, EnemyBar;
	[HideInInspector]
	public Animator currentAnimation, currentEnemyAnimation;

	[Header("EXECUTER")]
	public Text move1Txt;

	/// <summary>
	/// Base power of the move each side chose last. ExecuteMove and EnemyExecuteMove set these
	/// before calling the damage methods, and a move name with no case leaves the previous value in
	/// place.
	/// </summary>
	int Base, EnemyBase;

	/// <summary>
	/// MyType/MyType2 and EnemyType/EnemyType2 are the defending types that the type charts switch
	/// on. A second type of None selects the single-type chart. MyHitType and EnemyHitType are the
	/// type of the move just used.
	/// </summary>
	public PokemonType MyType, MyType2, EnemyType, EnemyType2, MyHitType, EnemyHitType;
	[HideInInspector]
	public bool died, enemy_died;

	[HideInInspector]
	public string currentPokemon;

	[HideInInspector]
	public Pokemon currentPokemonClass;

	[HideInInspector]
	public CurrentHealth cH, enemyCH;

	[Header("Player")]
	[HideInInspector]
	public GameObject currentPokemonGO;
	/// <summary>
	/// Phase flag for TopBottomToggle. A value of 1 means the next call hides the bars, and 2 means
	/// it shows them. Direct fades in Intro and X change the bars without updating it.
	/// </summary>
	int tog = 1;

	void Awake()
	{

		// Runs in Awake, so it has finished before this object's Start and before
		// ChangeCurrentE_Pokemon later sends messages to the same PokemonStats.instance.
		PokemonStats.instance.A();

	}

	void Start()
	{

		// GameObject.Find and FindWithTag only return active objects, so all three are looked up
		// before they are deactivated below. The cached references are what lets the intro switch
		// them back on.
		player = GameObject.FindWithTag("Player");
		joystick = GameObject.Find("Joystick");
		ai2 = GameObject.Find("AI2");
		// rc is only used by C, which disables it during the chase.
		rc = FindObjectOfType<RotateCamera>();

		joystick.SetActive(false);
		player.SetActive(false);
		ai2.SetActive(false);

		// blk starts visible so the scene opens blanked and Intro can fade it out.
		blk.gameObject.SetActive(true);
		StartCoroutine(Intro());

	}

	/// <summary>
	/// Plays the intro as a fixed timeline. At time scale 1: fade in over 1s; text at 2s; cam2 with
	/// ai2 at 4.6s; cam3 at 8.2s; fade out at 12.2s; control restored at 13.2s. WaitForSeconds and
	/// CrossFadeAlpha with ignoreTimeScale false both use scaled time, so pressing Space in Update
	/// halves these times.
	/// </summary>
	IEnumerator Intro()
	{

		blk.CrossFadeAlpha(0f, 1f, false);
		// The fade takes 1s and this wait takes 2s, so the clear view shows for 1s before the text
		// appears.
		yield return new WaitForSeconds(2f);

		Introtxt.gameObject.SetActive(true);
		yield return new WaitForSeconds(2.6f);

		// ai2 is visible only during the cam2 shot and is switched back off when cam3 takes over.
		ai2.SetActive(true);
		cam1.SetActive(false);
		cam2.SetActive(true);

		yield return new WaitForSeconds(3.6f);

		ai2.SetActive(false);
		cam2.SetActive(false);
		cam3.SetActive(true);

		yield return new WaitForSeconds(4f);
		// The screen turns fully black during the 1s wait, so the swaps below are hidden from
		// view.
		blk.CrossFadeAlpha(1f, 1f, false);

		yield return new WaitForSeconds(1f);

		// A duration of 0 hides the bars at once behind the black screen. tog is left at 1.
		top.CrossFadeAlpha(0f, 0f, false);
		bottom.CrossFadeAlpha(0f, 0f, false);

		// The fade back in starts in the same frame that the player and joystick are enabled, so
		// control returns as the view clears.
		blk.CrossFadeAlpha(0f, 1f, false);
		IntroAn.SetActive(false);
		player.SetActive(true);
		joystick.SetActive(true);
		Introtxt.gameObject.SetActive(false);

		Ads.InterstitialGame();

	}

	/// <summary>
	/// Shows the bars, the rival and the chase setup, then starts C without waiting for it. C runs
	/// alongside this coroutine while it waits 2 seconds and then turns the rival's collider from a
	/// trigger into a solid collider.
	/// </summary>
	IEnumerator X()
	{

		// These fades leave tog at 1 even though the bars are now shown. That is why the
		// TopBottomToggle call in C later hides them.
		top.CrossFadeAlpha(1f, 1f, false);
		bottom.CrossFadeAlpha(1f, 1f, false);

		Gary.SetActive(true);
		joystick.SetActive(false);
		StartCoroutine(C());

		yield return new WaitForSeconds(2f);
		Gary.GetComponent<CapsuleCollider>().isTrigger = false;
	}

	/// <summary>
	/// Runs the chase and the lead-in to the battle. The rival follows the player until chase is
	/// cleared, then stops and goes idle. The music and panels play, the screen goes black, and the
	/// battle view opens with both sides configured.
	/// </summary>
	IEnumerator C()
	{

		NavMeshAgent agent = Gary.GetComponent<NavMeshAgent>();
		Transform player_ = player.transform;
		// Spot must exist under the rival, because the loop reads its position every frame.
		Transform GarySpot = Gary.transform.Find("Spot");
		FirstPersonController fpc = player.GetComponent<FirstPersonController>();

		chase = true;
		// RotateCamera is disabled and fpc.Stop is called before the loop starts steering
		// Camera.main directly.
		rc.enabled = false;
		fpc.Stop();
		CC.gameObject.SetActive(true);
		// Invoke uses scaled time, so at time scale 2 the rival's line appears after 2 real
		// seconds.
		Invoke("C_", 4);

		// The destination is reset every frame so the agent keeps tracking a moving player. Each
		// pass yields one frame, so a change to chase is seen at the next test.
		while (chase)
		{
			agent.SetDestination(player_.position);
			// The camera is aimed at a point that shares Spot's x value but has y and z at 0.
			Vector3 l = new Vector3(GarySpot.position.x, 0, 0);
			Camera.main.transform.LookAt(l);
			yield return null;
		}

		// Stopping the agent and restarting HumanIdle from normalized time 0 freezes the rival in
		// place before the battle music starts.
		agent.isStopped = true;
		Gary.GetComponent<Animator>().Play("HumanIdle", -1, 0f);
		yield return new WaitForSeconds(2f);

		panels.SetActive(true);
		audio_.clip = battle_;
		audio_.Play();
		yield return new WaitForSeconds(3f);

		// Over the next two seconds the screen goes black, the bars and panels are removed behind
		// it, and the battle objects are switched in as it fades back.
		blk.CrossFadeAlpha(1f, 1f, false);
		yield return new WaitForSeconds(1f);

		// tog is still 1 at this point, so this call fades the bars out and sets tog to 2, which
		// is the state CheckHealth and UseMove expect during the battle.
		TopBottomToggle();
		panels.SetActive(false);
		yield return new WaitForSeconds(1f);

		blk.CrossFadeAlpha(0f, 1f, false);

		bp.SetActive(true);
		player.SetActive(false);
		battle.SetActive(true);
		CC.text = "";
		// This must be set before CheckEnemyPokemon, because ChangeCurrentE_Pokemon copies
		// EnemyLevel into the enemy component.
		EnemyLevel = 5;

		// Each starter gets the opponent whose type (as set in CheckEnemyPokemon) beats it: the
		// Fire starter faces the Water one, Grass faces Fire, and Water faces Grass. Any other
		// Slot1 value leaves CurrentEnemyPokemon at its inspector value.
		switch (PlayerPrefs.GetString("Slot1"))
		{

			case "Charmander":
				CurrentEnemyPokemon = "Squirtle";
				break;

			case "Bulbasaur":
				CurrentEnemyPokemon = "Charmander";
				break;

			case "Squirtle":
				CurrentEnemyPokemon = "Bulbasaur";
				break;

		}

		// The player side is set up first and the enemy side second. Both must finish before the
		// first UseMove, since the damage methods read both sides' components and types.
		CheckPokemon();
		CheckEnemyPokemon();

	}

	/// <summary>
	/// Clears chase so the loop in C ends at its next test and the battle lead-in begins.
	/// </summary>
	IEnumerator S()
	{
		chase = false;
		yield return null;
	}

	/// <summary>
	/// Alternates the bars between hidden and shown over 1 second per call, tracked by tog. During
	/// the battle, C leaves tog at 2 (bars hidden while the menu is up), UseMove sets it to 1 (bars
	/// shown while moves play), and CheckHealth sets it back to 2 when the menu returns.
	/// </summary>
	void TopBottomToggle()
	{

		if (tog == 1)
		{

			top.CrossFadeAlpha(0f, 1f, false);
			bottom.CrossFadeAlpha(0f, 1f, false);
			tog = 2;

		}
		else
		{

			tog = 1;
			top.CrossFadeAlpha(1f, 1f, false);
			bottom.CrossFadeAlpha(1f, 1f, false);

		}

	}

	/// <summary>
	/// Called by Invoke from C four scaled seconds after the chase begins.
	/// </summary>
	void C_()
	{
		CC.text = "Rival : Let's see what you got!";
	}

	void Update()
	{

		// Space switches the global time scale between 1 and 2. This scales every WaitForSeconds,
		// Invoke and fade in this class.
		if (Input.GetKeyDown(KeyCode.Space))
		{

			// The test needs an exact 1, so any other scale, such as 0, goes to 1 on the next
			// press. Time.timeScale is global and is not reset when Ran or Lost load the Menu
			// scene.
			if (Time.timeScale == 1f)
			{
				Time.timeScale = 2f;
			}
			else
			{
				Time.timeScale = 1f;
			}

		}

		// Once either side has died, bp is hidden every frame. It stays hidden even if another
		// path shows it again before the ending scene loads.
		if (enemy_died || died)
		{

			if (bp.activeInHierarchy)
			{
				bp.SetActive(false);
			}

		}

	}

	/// <summary>
	/// Entry point for a move button. ExecuteMove starts the whole exchange: the player's damage,
	/// the enemy's delayed reply, and the check that reopens the menu. This method only adds the
	/// message text and the bar toggle.
	/// </summary>
	public void UseMove(int slot)
	{

		bttleTxt.gameObject.SetActive(true);

		if (slot == 1)
		{

			ExecuteMove(Move1);
			// The text is set after ExecuteMove returns. It stays until EnemyUseMove replaces it
			// once the delay d has passed.
			bttleTxt.text = "You used " + Move1;

		}

		// With tog at 2 from the previous turn, this shows the bars while the moves play.
		TopBottomToggle();

	}

	/// <summary>
	/// Plays the enemy's reply after a delay f that matches the player's animation. StartCoroutine
	/// runs this body up to the first yield at once, so the enemy_died test and the bp hide happen
	/// before ExecuteMove applies the player's damage. A hit that kills the enemy is caught by the
	/// second enemy_died test inside EnemyUseMove.
	/// </summary>
	public IEnumerator EnemyAttack(float f)
	{

		if (!enemy_died)
		{

			bp.SetActive(false);
			yield return new WaitForSeconds(f);
			EnemyUseMove();
			// The 2 seconds leave the enemy's message and animation on screen before the text is
			// cleared and the menu can return.
			yield return new WaitForSeconds(2f);

			bttleTxt.text = "";

			// CheckHealth(1) either ends the battle for the player or reopens bp for the next
			// turn. It runs even if the enemy died during the wait, and in that case it still
			// keeps bp closed.
			CheckHealth(1);

		}

	}

	/// <summary>
	/// Picks one of the enemy's filled move slots at random, runs it, and writes the message.
	/// Nothing happens once the enemy has died.
	/// </summary>
	public void EnemyUseMove()
	{

		// The int overload of Random.Range excludes its maximum, so (1, 5) returns 1 to 4.
		int num = Random.Range(1, 5);

		// Empty later slots shrink the range. With only EnemyMove1 set, Random.Range(1, 2) always
		// returns 1. With slots 1 to 3 set, (1, 4) returns 1 to 3. The tests assume moves fill
		// from slot 1 upward. With EnemyMoveChecker's current lists, num is always 1.
		if (string.IsNullOrEmpty(EnemyMove2) && string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4))
		{
			num = Random.Range(1, 2);
		}
		else if (string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4))
		{
			num = Random.Range(1, 3);
		}
		else if (string.IsNullOrEmpty(EnemyMove4))
		{
			num = Random.Range(1, 4);
		}

		bttleTxt.gameObject.SetActive(true);

		// This test also catches an enemy killed by the player's hit after EnemyAttack started,
		// since that damage lands between the coroutine's first test and this call.
		if (!enemy_died)
		{

			if (num == 1)
			{
				EnemyExecuteMove(EnemyMove1);
				bttleTxt.text = "Enemy used " + EnemyMove1;
			}

			if (num == 2)
			{
				EnemyExecuteMove(EnemyMove2);
				bttleTxt.text = "Enemy used " + EnemyMove2;
			}

			if (num == 3)
			{
				EnemyExecuteMove(EnemyMove3);
				bttleTxt.text = "Enemy used " + EnemyMove3;
			}

			if (num == 4)
			{
				EnemyExecuteMove(EnemyMove4);
				bttleTxt.text = "Enemy used " + EnemyMove4;
			}

		}

	}

	/// <summary>
	/// Resolves the player's move. It sets the move's type and base power, plays the attacker's
	/// animation, and picks a delay d. It then starts the enemy's reply and applies damage to the
	/// enemy in the same frame, choosing the single- or dual-type chart from EnemyType2. Nothing
	/// happens while canAttack is false.
	/// </summary>
	public void ExecuteMove(string move)
	{

		if (canAttack)
		{
			// d is how long EnemyAttack waits before the enemy replies. A move or attacker with no
			// animation branch leaves it at 0, so the enemy answers in the next frame.
			float d = 0f;

			switch (move)
			{

				// The break inside the first branch leaves the whole switch, so the second name
				// test only runs for other attackers. The two delays, 1.9s and 2.5s, go to
				// EnemyAttack.
				case "Tackle":
					MyHitType = PokemonType.Normal;
					Base = 40;
					if (currentPokemon == "Bulbasaur")
					{
						currentAnimation.Play("bulbasaur_tackle", -1, 0f);
						d = 1.9f;
						break;
					}
					if (currentPokemon == "Squirtle")
					{
						currentAnimation.Play("squirtle_tackle", -1, 0f);
						d = 2.5f;
					}
					break;

				// Scratch plays its animation state on currentAnimation whatever currentPokemon
				// is.
				case "Scratch":
					MyHitType = PokemonType.Normal;
					Base = 40;
					currentAnimation.Play("charmander_scratch", -1, 0f);
					d = 1.5f;
					break;

			}

			// The reply is started before the damage call below, so its first enemy_died test sees
			// the enemy as it was before this hit.
			StartCoroutine(EnemyAttack(d));

			// EnemyType2 of None means a single-type enemy. Any other value uses the dual chart,
			// which has cases only for specific type pairs.
			if (EnemyType2 == PokemonType.None)
			{
				EnemyDealDamage(MyHitType);
			}
			else
			{
				EnemyDealDualDamage(MyHitType);
			}

		}

	}

	/// <summary>
	/// Resolves the enemy's move in the same way as ExecuteMove, with no delay value, because
	/// nothing follows the enemy's move except EnemyAttack's own wait. Damage goes to the player at
	/// once through the chart chosen by MyType2.
	/// </summary>
	public void EnemyExecuteMove(string move)
	{

		if (e_canAttack)
		{

			switch (move)
			{

				case "Tackle":
					EnemyHitType = PokemonType.Normal;
					EnemyBase = 40;
					if (CurrentEnemyPokemon == "Bulbasaur")
					{
						currentEnemyAnimation.Play("bulbasaur_tackle", -1, 0f);
						break;
					}
					if (CurrentEnemyPokemon == "Squirtle")
					{
						currentEnemyAnimation.Play("squirtle_tackle", -1, 0f);
					}
					break;

				case "Scratch":
					EnemyHitType = PokemonType.Normal;
					EnemyBase = 40;
					currentEnemyAnimation.Play("charmander_scratch", -1, 0f);
					break;

			}

			if (MyType2 == PokemonType.None)
			{
				DealDamage(EnemyHitType);
			}
			else
			{
				DealDualDamage(EnemyHitType);
			}

		}

	}

	/// <summary>
	/// Applies the enemy's hit of type T to a single-type player. It computes a base damage from
	/// the enemy's level, the enemy's Attack over the player's Defense, and EnemyBase, then scales
	/// it by the multiplier that the player's type chart picks for T. In each case the first
	/// matching branch wins. A type found in none of a case's lists produces no HealthDealer call.
	/// </summary>
	void DealDamage(PokemonType T)
	{ //T = enemy's AttackType
		// For level 5: (2·5 + 10) / 250 = 0.08.
		float setter = ((2 * EnemyLevel) + 10f) / 250f;
		// The cast makes this a float division. For example, Attack 11 over Defense 10 gives 1.1,
		// where integer division would give 1.
		float setter2 = (float)CurrentEnemyPokemonClass.Attack / currentPokemonClass.Defense;
		// With the numbers above and EnemyBase 40: 0.08 × 1.1 × 40 + 2 = 5.52. The +2 keeps every
		// hit at 2 or more before the multiplier.
		float Dmg = (setter * setter2 * EnemyBase) + 2;
		// bad is a constant factor of 1 in every multiplier below.
		float bad = 1;

		// Each multiplier carries its own random draw, in [1.7, 2], [0.85, 1] and [0.425, 0.5].
		// Only the chosen one is used. Example: 5.52 × mD falls between 9.38 and 11.04, which
		// rounds to 9 to 11. Mathf.RoundToInt sends .5 to the even integer.
		float mD = bad * 2 * Random.Range(.85f, 1f);
		float mH = bad * 1 * Random.Range(.85f, 1f);
		float mL = bad * .5f * Random.Range(.85f, 1f);

		switch (MyType)
		{
			default:

				break;

			// For a Fire defender, Water, Ground and Rock deal double; Fire, Grass, Bug, Metal and
			// Ice deal half; the listed neutral types deal normal damage. The Fire starter takes
			// the enemy's Normal moves at mH.
			case PokemonType.Fire:
				if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
		   T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
		   T == PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// For a Water defender, Grass and Electric deal double; Fire, Metal, Water and Rock
			// deal half. The enemy's Normal moves against the Water starter land at mH.
			case PokemonType.Water:
				if (T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
		   T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
		   T == PokemonType.Physic || T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// For a Grass defender, five types deal double and four deal half. This case is
			// reached only when MyType2 is None; the Grass starter is dual-typed and uses
			// DealDualDamage.
			case PokemonType.Grass:
				if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// Fighting matches the first branch and gets mD, even though it also appears in the
			// next list, because the first match wins.
			case PokemonType.Normal:
				if (T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal ||
		   T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground ||
		   T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison ||
		   T == PokemonType.Rock || T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				break;

			// For a Flying defender, Electric, Ice and Rock deal double; Grass, Ground and
			// Fighting deal half.
			case PokemonType.Flying:
				if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison ||
		   T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// For a Bug defender, Flying, Rock and Fire deal double; Grass, Ground and Fighting
			// deal half.
			case PokemonType.Bug:
				if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison ||
		   T == PokemonType.Water || T == PokemonType.Bug)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// Poison appears in both the mH and mL lists. The mH test runs first, so Poison deals
			// normal damage here.
			case PokemonType.Rock:
				if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// For a Poison defender, Ground and Physic deal double; Grass, Bug, Poison and
			// Fighting deal half.
			case PokemonType.Poison:
				if (T == PokemonType.Ground || T == PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal ||
		   T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire ||
		   T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// Dark appears in both the mH and mL lists and is caught by the mH test first.
			case PokemonType.Fighting:
				if (T == PokemonType.Flying || T == PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost ||
		   T == PokemonType.Dragon ||
		   T == PokemonType.Dark ||
		   T == PokemonType.Normal ||
		   T == PokemonType.Water ||
		   T == PokemonType.Ice ||
		   T == PokemonType.Fire ||
		   T == PokemonType.Electric ||
		   T == PokemonType.Poison ||
		   T == PokemonType.Grass ||
		   T == PokemonType.Fighting ||
		   T == PokemonType.Metal ||
		   T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));

				}
				else if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// For a Metal defender, Fire, Fighting and Ground deal double; nine types deal half.
			case PokemonType.Metal:
				if (T == PokemonType.Fire || T == PokemonType.Fighting ||
		   T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water ||
		   T == PokemonType.Electric || T == PokemonType.Poison)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Grass ||
		   T == PokemonType.Ice || T == PokemonType.Physic ||
		   T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock ||
		   T == PokemonType.Dragon || T == PokemonType.Metal)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// For an Electric defender, only Ground deals double, and Flying and Electric deal
			// half.
			case PokemonType.Electric:
				if (T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting ||
		   T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock ||
		   T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal ||
		   T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic ||
		   T == PokemonType.Fire)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Flying || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// For a Ghost defender, Ghost and Dark deal double. Both of the next two branches use
			// mH, so Water, Electric and the eight types after them all deal normal damage.
			case PokemonType.Ghost:
				if (T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Water || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Rock ||
		   T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal ||
		   T == PokemonType.Grass || T == PokemonType.Ice ||
		   T == PokemonType.Physic || T == PokemonType.Fire)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Bug || T == PokemonType.Poison)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			case PokemonType.Physic:
				break;

			case PokemonType.Ground:
				break;

			case PokemonType.Dark:
				break;

			case PokemonType.Ice:
				break;

			case PokemonType.Dragon:
				break;
		}


	}

	/// <summary>
	/// Applies the enemy's hit to a dual-type player. The base damage is the same as in DealDamage.
	/// The switch branches on MyType and then MyType2, and each pair has its own chart that can
	/// reach ×4 or ×0.25. Pairs without a case, and the branches marked with No Damage comments,
	/// leave health unchanged. Within a pair chart, any type not listed usually falls to a final mH
	/// branch.
	/// </summary>
	void DealDualDamage(PokemonType T)
	{
		float setter = ((2 * EnemyLevel) + 10f) / 250f;
		float setter2 = (float)CurrentEnemyPokemonClass.Attack / currentPokemonClass.Defense;
		float Dmg = (setter * setter2 * EnemyBase) + 2;
		float bad = 1;

		// mDD is drawn from [3.4, 4] and mLL from [0.2125, 0.25]. With Dmg 5.52, mDD gives 18.77
		// to 22.08, which rounds to 19 to 22, and mLL gives 1.17 to 1.38, which rounds to 1.
		float mDD = bad * 4 * Random.Range(.85f, 1f);
		float mD = bad * 2 * Random.Range(.85f, 1f);
		float mH = bad * 1 * Random.Range(.85f, 1f);
		float mL = bad * .5f * Random.Range(.85f, 1f);
		float mLL = bad * .25f * Random.Range(.85f, 1f);

		switch (MyType)
		{
			default:

				break;

			case PokemonType.Fire:
				switch (MyType2)
				{
					case PokemonType.Ghost:
						//No Damage
						break;

					case PokemonType.Ice:
						//No Damage
						break;

					default:
						break;

					// Fire with Normal: four types deal double, five deal half, and every other
					// type except Ghost deals normal damage. Ghost makes no call at all.
					case PokemonType.Normal:
						if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T != PokemonType.Ghost)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Fire with Flying: Rock is the only ×4 type, and Grass and Bug are ×0.25.
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Fire with Dark: Physic is excluded by the final test, so a Physic hit makes
					// no call. Every other unlisted type deals normal damage.
					case PokemonType.Dark:
						if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice ||
							T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T != PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			case PokemonType.Water:
				switch (MyType2)
				{
					case PokemonType.Grass:
						//No Damage
						break;

					case PokemonType.Ground:
						//Nodmg
						break;

					case PokemonType.Dark:
						//Nodmg
						break;

					case PokemonType.Ghost:
						//Nodmg
						break;

					case PokemonType.Normal:
						//Nodmg
						break;

					default:
						break;

					// Water with Rock: Grass is ×4 and Fire ×0.25. The Rock-with-Water case below
					// uses the same lists, so either order of the two types gives the same result.
					case PokemonType.Rock:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
							T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Water with Flying: Electric is ×4 and Rock ×2. Ground makes no call because
					// of the final test.
					case PokemonType.Flying:
						if (T == PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting ||
							T == PokemonType.Water || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Water with Poison: Electric, Ground and Physic deal double, and seven types
					// deal half. Poison with Water below uses the same lists.
					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ground
							|| T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice ||
						T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Water with Ice: Ice is ×0.25 and Water ×0.5. Ice with Water uses the same
					// lists.
					case PokemonType.Ice:
						if (T == PokemonType.Electric || T == PokemonType.Fighting ||
							T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;

					// Water with Physic: five types deal double and six deal half. Physic with
					// Water uses the same lists.
					case PokemonType.Physic:
						if (T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water ||
							T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic
							|| T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Water with Fighting: four types deal double and seven deal half. Fighting
					// with Water uses the same lists.
					case PokemonType.Fighting:
						if (T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug ||
							T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					// Water with Dragon: only Dragon deals double, Metal half, and Fire and Water
					// a quarter.
					case PokemonType.Dragon:
						if (T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			case PokemonType.Grass:
				switch (MyType2)
				{
					default:
						break;

					// Grass with Physic: Bug is ×4. Ground and Physic take mL in their own branch,
					// so they deal half, the same as the four types before them. Physic with Grass
					// uses the same lists.
					case PokemonType.Physic:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice
							|| T == PokemonType.Poison || T == PokemonType.Flying ||
							T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Grass with Poison is the Grass starter's pair, so every hit on that player
					// comes through here. The enemy's Normal moves fall to the final mH branch.
					// Fire, Ice, Flying and Physic deal double, and Grass a quarter. Poison with
					// Grass uses the same lists.
					case PokemonType.Poison:
						if (T == PokemonType.Fire || T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			// Normal is handled only with Flying. Ground hits make no call, and the
			// Flying-with-Normal case uses the same lists.
			case PokemonType.Normal:
				if (MyType2 == PokemonType.Flying)
				{
					if (T == PokemonType.Ice || T == PokemonType.Electric ||
						T == PokemonType.Rock)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
						T == PokemonType.Bug)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Ground)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Flying:
				switch (MyType2)
				{
					default:
						break;

					case PokemonType.Ground:
						//No Damage
						break;

					case PokemonType.Metal:
						//No Damage
						break;

					// Flying with Bug: Rock is ×4, Grass and Fighting ×0.25, and Ground makes no
					// call. Bug with Flying uses the same lists.
					case PokemonType.Bug:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric ||
							T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Flying with Poison: four types deal double and three deal a quarter. Ground
					// makes no call, and Poison with Flying matches.
					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ice
							|| T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting
							|| T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Flying with Electric: Ice and Rock deal double, and five types deal half.
					// Electric with Flying uses the same lists.
					case PokemonType.Electric:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Flying with Dragon: Ice is ×4 and Grass ×0.25. Dragon with Flying uses the
					// same lists.
					case PokemonType.Dragon:
						if (T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water ||
							T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Flying with Ice: Rock is ×4, and Fire, Electric and Metal deal double. Ice
					// with Flying uses the same lists.
					case PokemonType.Ice:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric
							|| T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Flying with Normal: these are the same lists as the Normal-with-Flying case
					// above.
					case PokemonType.Normal:
						if (T == PokemonType.Ice || T == PokemonType.Electric ||
							T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;
				}
				break;

			case PokemonType.Bug:
				switch (MyType2)
				{
					// Bug with Flying: these are the same lists as Flying with Bug.
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric
							|| T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Bug with Grass: Fire and Flying are ×4, and Ground and Grass are ×0.25. No
					// other pair in this method puts two types at ×4.
					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Poison ||
							T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Bug with Poison: four types deal double, Poison and Bug half, and Grass and
					// Fighting a quarter. Poison with Bug uses the same lists.
					case PokemonType.Poison:
						if (T == PokemonType.Fire ||
							T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

				}
				break;

			case PokemonType.Rock:
				switch (MyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting ||
							T == PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
							T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Rock with Ground: Grass and Water are ×4, Poison ×0.25, and Electric makes
					// no call. Ground with Rock uses the same lists.
					case PokemonType.Ground:
						if (T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Fighting ||
							T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
							T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Electric)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;

					// Rock with Flying: five types deal double, five deal half, and Ground makes
					// no call.
					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Metal || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire ||
							T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			case PokemonType.Poison:
				switch (MyType2)
				{
					default:
						break;

					case PokemonType.Physic:
						//No Damage
						break;

					case PokemonType.Rock:
						//No Damage
						break;

					case PokemonType.Fighting:
						//No Damage
						break;

					case PokemonType.Dark:
						//No Damage
						break;

					// Poison with Grass: these are the same lists as Grass with Poison, so a
					// Grass/Poison side is treated the same whichever type is stored first.
					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric
							|| T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Bug:
						if (T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Ground ||
							T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water ||
							T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison
							|| T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Flying:
						if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic
							|| T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Poison with Ghost: Normal and Fighting make no call, and Poison and Bug deal
					// a quarter. Ghost with Poison uses the same lists.
					case PokemonType.Ghost:
						if (T == PokemonType.Ground || T == PokemonType.Physic ||
							T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fighting)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Poison with Ground: Electric makes no call and Poison deals a quarter.
					// Ground with Poison uses the same lists.
					case PokemonType.Ground:
						if (T == PokemonType.Water || T == PokemonType.Ice ||
							T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Electric)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

				}
				break;

			case PokemonType.Fighting:
				// Fighting is handled only with Water, using the Water-with-Fighting lists.
				if (MyType2 == PokemonType.Water)
				{
					if (T == PokemonType.Electric || T == PokemonType.Grass ||
						T == PokemonType.Flying || T == PokemonType.Physic)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Fire ||
						T == PokemonType.Ice || T == PokemonType.Water
						|| T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Metal:
				// Metal is handled only with Electric. Ground is ×4, Flying and Metal ×0.25, and
				// Poison makes no call. Electric with Metal uses the same lists.
				if (MyType2 == PokemonType.Electric)
				{
					if (T == PokemonType.Ground)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
					}
					else if (T == PokemonType.Fire
						|| T == PokemonType.Fighting)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Normal ||
						T == PokemonType.Electric || T == PokemonType.Grass ||
						T == PokemonType.Ice || T == PokemonType.Physic
						|| T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dragon)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Flying || T == PokemonType.Metal)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Poison)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Electric:
				switch (MyType2)
				{
					default:
						break;

					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Metal:
						if (T == PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire
							|| T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal ||
							T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Ice || T == PokemonType.Physic
							|| T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Poison)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			case PokemonType.Ghost:
				// Ghost is handled only with Poison, using the Poison-with-Ghost lists.
				if (MyType2 == PokemonType.Poison)
				{
					if (T == PokemonType.Ground || T == PokemonType.Physic ||
						T == PokemonType.Ghost || T == PokemonType.Dark)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Grass)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Poison || T == PokemonType.Bug)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Normal || T == PokemonType.Fighting)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Dragon:
				// Dragon is handled only with Flying, using the Flying-with-Dragon lists.
				if (MyType2 == PokemonType.Flying)
				{
					if (T == PokemonType.Ice)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
					}
					else if (T == PokemonType.Rock || T == PokemonType.Dragon)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Fire || T == PokemonType.Water ||
						T == PokemonType.Fighting || T == PokemonType.Bug)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Grass)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Ground)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Ice:
				switch (MyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Fighting ||
							T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;

					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric
							|| T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Ice with Physic uses its own lists. They differ from the Physic-with-Ice
					// case further down, so the stored order of these two types changes the
					// result.
					case PokemonType.Physic:
						if (T == PokemonType.Fire || T == PokemonType.Bug
							|| T == PokemonType.Rock || T == PokemonType.Ghost ||
							T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;
				}
				break;

			case PokemonType.Ground:
				// Ground is handled with Rock or Poison. Each branch repeats the lists of the
				// reversed pair.
				if (MyType2 == PokemonType.Rock)
				{
					if (T == PokemonType.Grass || T == PokemonType.Water)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
					}
					else if (T == PokemonType.Ice || T == PokemonType.Fighting ||
						T == PokemonType.Ground || T == PokemonType.Metal)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
						T == PokemonType.Rock)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Poison)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Electric)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				else if (MyType2 == PokemonType.Poison)
				{
					if (T == PokemonType.Water || T == PokemonType.Ice ||
						T == PokemonType.Ground || T == PokemonType.Physic)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Poison)
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Electric)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Physic:
				switch (MyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire ||
							T == PokemonType.Ice || T == PokemonType.Water
							|| T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					case PokemonType.Grass:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice
							|| T == PokemonType.Poison || T == PokemonType.Flying ||
							T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					// Physic with Ice: seven types deal double and Electric, Ground and Physic
					// deal half. These lists are not the same as Ice with Physic.
					case PokemonType.Ice:
						if (T == PokemonType.Fire || T == PokemonType.Water ||
							T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison
							|| T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					default:
						break;
				}
				break;

			case PokemonType.Dark:
				//No Damage
				break;

		}
	}

	/// <summary>
	/// Applies the player's hit of type T to a single-type enemy, with the roles of DealDamage
	/// swapped. The level is the player component's Level, the ratio is the player's Attack over
	/// the enemy's Defense, and the power is Base. The charts per EnemyType are the same as
	/// DealDamage's, and the first matching branch wins.
	/// </summary>
	void EnemyDealDamage(PokemonType T)
	{ //T = my AttackType

		// A player at level 5 gives 0.08 here, the same as the level-5 enemy in DealDamage.
		float setter = ((2 * currentPokemonClass.Level) + 10f) / 250f;
		float setter2 = (float)currentPokemonClass.Attack /CurrentEnemyPokemonClass.Defense;
		// Example: Attack 12 over Defense 10 gives 1.2, so 0.08 × 1.2 × 40 + 2 = 5.84. A Normal
		// hit on a Fire or Water enemy then takes mH, giving 4.96 to 5.84, which rounds to 5 or 6.
		float Dmg = (setter * setter2 * Base) + 2;
		float bad = 1;

		float mD = bad * 2 * Random.Range(.85f, 1f);
		float mH = bad * 1 * Random.Range(.85f, 1f);
		float mL = bad * .5f * Random.Range(.85f, 1f);

		switch (EnemyType)
		{
			default:

				break;

			// The Fire chart here has the same lists as in DealDamage. This is the path for a
			// Normal hit on the Fire enemy.
			case PokemonType.Fire:
				if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
		   T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
		   T == PokemonType.Physic)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// The Water chart matches DealDamage's. A Normal hit on the Water enemy takes the mH
			// branch.
			case PokemonType.Water:
				if (T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
		   T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
		   T == PokemonType.Physic || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// The Grass chart is reached only when EnemyType2 is None. The Grass enemy is set up
			// with Poison as its second type and goes through EnemyDealDualDamage instead.
			case PokemonType.Grass:
				if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// As in DealDamage, Fighting is caught by the first branch and deals double.
			case PokemonType.Normal:
				if (T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal ||
		   T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground ||
		   T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison ||
		   T == PokemonType.Rock || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				break;

			case PokemonType.Flying:
				if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison ||
		   T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			case PokemonType.Bug:
				if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison ||
		   T == PokemonType.Water || T == PokemonType.Bug)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// Poison is listed for both mH and mL, and mH wins because it is tested first.
			case PokemonType.Rock:
				if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon ||
		   T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			case PokemonType.Poison:
				if (T == PokemonType.Ground || T == PokemonType.Physic)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal ||
		   T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire ||
		   T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// Dark is listed for both mH and mL, and mH wins because it is tested first.
			case PokemonType.Fighting:
				if (T == PokemonType.Flying || T == PokemonType.Physic)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost ||
		   T == PokemonType.Dragon ||
		   T == PokemonType.Dark ||
		   T == PokemonType.Normal ||
		   T == PokemonType.Water ||
		   T == PokemonType.Ice ||
		   T == PokemonType.Fire ||
		   T == PokemonType.Electric ||
		   T == PokemonType.Poison ||
		   T == PokemonType.Grass ||
		   T == PokemonType.Fighting ||
		   T == PokemonType.Metal ||
		   T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));

				}
				else if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			case PokemonType.Metal:
				if (T == PokemonType.Fire || T == PokemonType.Fighting ||
		   T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water ||
		   T == PokemonType.Electric || T == PokemonType.Poison)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Grass ||
		   T == PokemonType.Ice || T == PokemonType.Physic ||
		   T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock ||
		   T == PokemonType.Dragon || T == PokemonType.Metal)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			case PokemonType.Electric:
				if (T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting ||
		   T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock ||
		   T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal ||
		   T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic ||
		   T == PokemonType.Fire)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Flying || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			// Both middle branches use mH, so only Ghost, Dark, Bug and Poison move the result
			// away from normal damage.
			case PokemonType.Ghost:
				if (T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
				}
				else if (T == PokemonType.Water || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Rock ||
		   T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal ||
		   T == PokemonType.Grass || T == PokemonType.Ice ||
		   T == PokemonType.Physic || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
				}
				else if (T == PokemonType.Bug || T == PokemonType.Poison)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
				}
				break;

			case PokemonType.Physic:
				break;

			case PokemonType.Ground:
				break;

			case PokemonType.Dark:
				break;

			case PokemonType.Ice:
				break;

			case PokemonType.Dragon:
				break;
		}

	}

	/// <summary>
	/// Applies the player's hit to a dual-type enemy. It uses the damage base of EnemyDealDamage
	/// and the pair charts of DealDualDamage, switched on EnemyType and EnemyType2, and sends each
	/// result to the enemy side. Each case matches the DealDualDamage case for the same pair, so
	/// changing a chart usually means changing both methods.
	/// </summary>
	void EnemyDealDualDamage(PokemonType T)
	{
		//For dual type enimes
		float setter = ((2 * currentPokemonClass.Level) + 10f) / 250f;
		float setter2 = (float)currentPokemonClass.Attack / CurrentEnemyPokemonClass.Defense;
		float Dmg = (setter * setter2 * Base) + 2;
		float bad = 1;

		// These are the same five random multipliers as in DealDualDamage, each drawn separately.
		// Only the one picked by the chart is used.
		float mDD = bad * 4 * Random.Range(.85f, 1f);
		float mD = bad * 2 * Random.Range(.85f, 1f);
		float mH = bad * 1 * Random.Range(.85f, 1f);
		float mL = bad * .5f * Random.Range(.85f, 1f);
		float mLL = bad * .25f * Random.Range(.85f, 1f);

		switch (EnemyType)
		{
			default:

				break;

			// Fire pairs: the Normal, Flying and Dark charts match DealDualDamage's Fire cases.
			case PokemonType.Fire:
				switch (EnemyType2)
				{
					case PokemonType.Ghost:
						//No Damage
						break;

					case PokemonType.Ice:
						//No Damage
						break;

					default:
						break;

					case PokemonType.Normal:
						if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T != PokemonType.Ghost)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Dark:
						if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice ||
							T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T != PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			// Water pairs: Rock, Flying, Poison, Ice, Physic, Fighting and Dragon have charts, and
			// the pairs marked No Damage make no call.
			case PokemonType.Water:
				switch (EnemyType2)
				{
					case PokemonType.Grass:
						//No Damage
						break;

					case PokemonType.Ground:
						//Nodmg
						break;

					case PokemonType.Dark:
						//Nodmg
						break;

					case PokemonType.Ghost:
						//Nodmg
						break;

					case PokemonType.Normal:
						//Nodmg
						break;

					default:
						break;

					case PokemonType.Rock:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
							T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Flying:
						if (T == PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting ||
							T == PokemonType.Water || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ground
							|| T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice ||
						T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Ice:
						if (T == PokemonType.Electric || T == PokemonType.Fighting ||
							T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;

					case PokemonType.Physic:
						if (T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water ||
							T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic
							|| T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Fighting:
						if (T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug ||
							T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					case PokemonType.Dragon:
						if (T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			// Grass pairs: only Physic and Poison have charts, and any other second type makes no
			// call.
			case PokemonType.Grass:
				switch (EnemyType2)
				{
					default:
						break;

					case PokemonType.Physic:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice
							|| T == PokemonType.Poison || T == PokemonType.Flying ||
							T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					// Grass with Poison is the Grass enemy's pair, so every player hit on that
					// enemy comes through here. A Normal move falls to the final mH branch.
					case PokemonType.Poison:
						if (T == PokemonType.Fire || T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			// Normal is handled only with Flying. Ground makes no call.
			case PokemonType.Normal:
				if (EnemyType2 == PokemonType.Flying)
				{
					if (T == PokemonType.Ice || T == PokemonType.Electric ||
						T == PokemonType.Rock)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
						T == PokemonType.Bug)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Ground)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			// Flying pairs: Bug, Poison, Electric, Dragon, Ice and Normal have charts. Ground and
			// Metal are marked No Damage.
			case PokemonType.Flying:
				switch (EnemyType2)
				{
					default:
						break;

					case PokemonType.Ground:
						//No Damage
						break;

					case PokemonType.Metal:
						//No Damage
						break;

					case PokemonType.Bug:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric ||
							T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ice
							|| T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting
							|| T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Electric:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Dragon:
						if (T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water ||
							T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Ice:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric
							|| T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Normal:
						if (T == PokemonType.Ice || T == PokemonType.Electric ||
							T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;
				}
				break;

			// Bug pairs: Flying, Grass and Poison have charts. Any other second type makes no
			// call.
			case PokemonType.Bug:
				switch (EnemyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric
							|| T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Poison ||
							T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Poison:
						if (T == PokemonType.Fire ||
							T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

				}
				break;

			// Rock pairs: Water, Ground and Flying have charts. Rock with Water repeats Water with
			// Rock.
			case PokemonType.Rock:
				switch (EnemyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting ||
							T == PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
							T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Ground:
						if (T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Fighting ||
							T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
							T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Electric)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;

					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Metal || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire ||
							T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			// Poison pairs: Grass, Bug, Water, Flying, Ghost and Ground have charts. Each repeats
			// the reversed pair where one exists.
			case PokemonType.Poison:
				switch (EnemyType2)
				{
					default:
						break;

					case PokemonType.Physic:
						//No Damage
						break;

					case PokemonType.Rock:
						//No Damage
						break;

					case PokemonType.Fighting:
						//No Damage
						break;

					case PokemonType.Dark:
						//No Damage
						break;

					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric
							|| T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Bug:
						if (T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Ground ||
							T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water ||
							T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison
							|| T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Flying:
						if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic
							|| T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Ghost:
						if (T == PokemonType.Ground || T == PokemonType.Physic ||
							T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fighting)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Ground:
						if (T == PokemonType.Water || T == PokemonType.Ice ||
							T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Electric)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

				}
				break;

			// Fighting, Metal, Ghost and Dragon are each handled with a single second type, using
			// the lists of the reversed pair.
			case PokemonType.Fighting:
				if (EnemyType2 == PokemonType.Water)
				{
					if (T == PokemonType.Electric || T == PokemonType.Grass ||
						T == PokemonType.Flying || T == PokemonType.Physic)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Fire ||
						T == PokemonType.Ice || T == PokemonType.Water
						|| T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Metal:
				if (EnemyType2 == PokemonType.Electric)
				{
					if (T == PokemonType.Ground)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
					}
					else if (T == PokemonType.Fire
						|| T == PokemonType.Fighting)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Normal ||
						T == PokemonType.Electric || T == PokemonType.Grass ||
						T == PokemonType.Ice || T == PokemonType.Physic
						|| T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dragon)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Flying || T == PokemonType.Metal)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Poison)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Electric:
				switch (EnemyType2)
				{
					default:
						break;

					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting ||
							T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Metal:
						if (T == PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire
							|| T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal ||
							T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Ice || T == PokemonType.Physic
							|| T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Poison)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
				}
				break;

			case PokemonType.Ghost:
				if (EnemyType2 == PokemonType.Poison)
				{
					if (T == PokemonType.Ground || T == PokemonType.Physic ||
						T == PokemonType.Ghost || T == PokemonType.Dark)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Grass)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Poison || T == PokemonType.Bug)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Normal || T == PokemonType.Fighting)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			case PokemonType.Dragon:
				if (EnemyType2 == PokemonType.Flying)
				{
					if (T == PokemonType.Ice)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
					}
					else if (T == PokemonType.Rock || T == PokemonType.Dragon)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
					}
					else if (T == PokemonType.Fire || T == PokemonType.Water ||
						T == PokemonType.Fighting || T == PokemonType.Bug)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
					}
					else if (T == PokemonType.Grass)
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
					}
					else if (T == PokemonType.Ground)
					{
						//No Damage
					}
					else
					{
						HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
					}
				}
				break;

			// Ice pairs: Water, Flying and Physic have charts. The Physic one differs from Physic
			// with Ice further down.
			case PokemonType.Ice:
				switch (EnemyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Fighting ||
							T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;

					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric
							|| T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Physic:
						if (T == PokemonType.Fire || T == PokemonType.Bug
							|| T == PokemonType.Rock || T == PokemonType.Ghost ||
							T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}

						break;
				}
				break;

			// Ground pairs: Rock and Poison have charts. Electric makes no call in both.
			case PokemonType.Ground:
				switch (EnemyType2)
				{
					case PokemonType.Rock:
						if (T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Fighting ||
							T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
							T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Electric)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

					case PokemonType.Poison:
						if (T == PokemonType.Water || T == PokemonType.Ice ||
							T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mLL)));
						}
						else if (T == PokemonType.Electric)
						{
							//No Damage
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;

				}
				break;

			// Physic pairs: Water, Grass and Ice have charts. Any other second type makes no call.
			case PokemonType.Physic:
				switch (EnemyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Grass ||
							T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Fire ||
							T == PokemonType.Ice || T == PokemonType.Water
							|| T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					case PokemonType.Grass:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mDD)));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice
							|| T == PokemonType.Poison || T == PokemonType.Flying ||
							T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric ||
							T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					
					case PokemonType.Ice:
						if (T == PokemonType.Fire || T == PokemonType.Bug
							|| T == PokemonType.Rock || T == PokemonType.Ghost ||
							T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mD)));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mL)));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Dmg * (mH)));
						}
						break;
					
					default:
						break;
				}
				break;

			case PokemonType.Dark:
				//No Damage
				break;

		}
	}

	/// <summary>
	/// Routes a damage amount to one side. n picks the side ("Me" or "Enemy"), and only i equal to
	/// "Subtract" changes health. Any other n does nothing. BodyDamage starts on the chosen
	/// CurrentHealth component even when i is something else or dmg is 0, so a zero hit still plays
	/// the hurt reaction.
	/// </summary>
	void HealthDealer(string n, string i, float dmg)
	{

		if (n == "Me")
		{
			if (i == "Subtract")
			{
				// Player health is kept in two places, Stat_.CurrentVal and the CurrentHealth
				// component. CheckHealth reads only the Stat_ value.
				Stat_. CurrentVal -= dmg;
				cH.Subtract(dmg);
			}
			cH.StartCoroutine(cH.BodyDamage());
		}

		if (n == "Enemy")
		{
			if (i == "Subtract")
			{
				Stat_.CurrentVal_E -= dmg;
				enemyCH.currentHealth -= dmg;
				// The enemy's death check runs here, right after the hit. The player's check waits
				// for EnemyAttack to call CheckHealth(1) after the enemy's move.
				CheckHealth(2);
			}
			// Calling StartCoroutine on enemyCH ties the coroutine to that component rather than
			// to this one.
			enemyCH.StartCoroutine(enemyCH.BodyDamage());
		}

	}

	/// <summary>
	/// Checks one side after a hit: i equal to 1 is the player and 2 is the enemy. A value at or
	/// below 0 goes to Die. Otherwise that side may attack again, and for the player the move menu
	/// reopens unless the enemy has died.
	/// </summary>
	public void CheckHealth(int i)
	{

		if (i == 1)
		{

			if (Stat_.CurrentVal <= 0)
			{
				Die(1);
			}
			else
			{

				canAttack = true;
				if (!enemy_died)
				{

					bp.gameObject.SetActive(true);
					// With tog at 1 after UseMove, this hides the bars again while the menu is
					// open.
					TopBottomToggle();

				}

			}

		}

		if (i == 2)
		{

			if (Stat_.CurrentVal_E <= 0)
			{
				Die(2);
			}
			else
			{
				e_canAttack = true;
			}

		}
	}

	/// <summary>
	/// Ends the battle for one side: 1 is the player and 2 is the enemy. It turns off that side's
	/// attacks, sets its died flag, sets its bar's Static to false, sends "W" with 1f to its
	/// CurrentHealth, and starts the matching ending. The player's ending starts after 0 seconds
	/// and the enemy's after 2.
	/// </summary>
	public void Die(int num)
	{
		if (num == 1)
		{
			canAttack = false; died = true; MyBar.Static = false;
			cH.SendMessage("W", 1f);
			StartCoroutine(WaitPanel(0f, "Lost"));
		}
		if (num == 2)
		{
			e_canAttack = false; enemy_died = true; EnemyBar.Static = false;
			enemyCH.SendMessage("W", 1f);
			// Clearing EnemyMove1 also empties the enemy's move list as EnemyUseMove counts it.
			EnemyMove1 = "";
			StartCoroutine(WaitPanel(2f, "Won"));
		}
	}

	/// <summary>
	/// Waits the given time, then starts Lost for "Lost", or shows a fixed "+210" XP text and
	/// starts Ran for "Won". Any other string only hides bp. WaitForSeconds(0) still waits for the
	/// next frame.
	/// </summary>
	IEnumerator WaitPanel(float seconds, string d)
	{
		yield return new WaitForSeconds(seconds);
		if (d == "Lost")
		{
			StartCoroutine(Lost());
		}
		if (d == "Won")
		{
			MyBar.XPText.gameObject.SetActive(true);
			MyBar.XPText.text = "+210";
			StartCoroutine(Ran());
		}
		bp.gameObject.SetActive(false);
	}

	/// <summary>
	/// Win ending: shows the rival's line for 3 scaled seconds, fades to black over 1 second, and
	/// loads the Menu scene, which must be in the build's scene list.
	/// </summary>
	IEnumerator Ran()
	{

		bttleTxt.text = "Rival : Hmph! You wont be lucky next time...";
		yield return new WaitForSeconds(3);
		bttleTxt.text = "";
		blk.CrossFadeAlpha(1f, 1f, false);
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene("Menu");

	}

	/// <summary>
	/// Loss ending: same timing as Ran with a different rival line, also ending in the Menu scene.
	/// </summary>
	IEnumerator Lost()
	{

		bttleTxt.text = "Rival : Hah! You're no competition...";
		yield return new WaitForSeconds(3);
		bttleTxt.text = "";
		blk.CrossFadeAlpha(1f, 1f, false);
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene("Menu");

	}

	/// <summary>
	/// Types used by both sides' charts. None comes first and has the value 0, so PokemonType
	/// fields start as None until set. A None second type sends damage to the single-type charts.
	/// </summary>
	public enum PokemonType
	{
		None,
		Fire, Water, Physic, Grass, Ground, Rock, Fighting, Flying, Dark, Ghost, Ice, Normal, Dragon, Poison,
		Bug, Metal, Electric
	}

	/// <summary>
	/// Sets up the player side. An empty currentPokemon is filled from PlayerPrefs Slot1, and the
	/// name activates one model, caches its Animator and components through ChangeCurrentPokemon,
	/// and sets its types before MoveChecker sets the moves. A name with no case prints a message
	/// and leaves the model, types and components as they were.
	/// </summary>
	public void CheckPokemon()
	{

		if (string.IsNullOrEmpty(currentPokemon))
		{
			currentPokemon = PlayerPrefs.GetString("Slot1");
		}

		switch (currentPokemon)
		{

			case "Charmander":
				mych.SetActive(true);
				currentAnimation = mych.GetComponent<Animator>();
				ChangeCurrentPokemon("Charmander", mych);
				MyType = PokemonType.Fire;
				MyType2 = PokemonType.None;
				break;

			case "Bulbasaur":
				myb.SetActive(true);
				currentAnimation = myb.GetComponent<Animator>();
				ChangeCurrentPokemon("Bulbasaur", myb);
				MyType = PokemonType.Grass;
				// This is the only dual-typed player choice. Its MyType2 of Poison sends enemy
				// hits through DealDualDamage.
				MyType2 = PokemonType.Poison;
				break;

			case "Squirtle":
				mysq.SetActive(true);
				currentAnimation = mysq.GetComponent<Animator>();
                ChangeCurrentPokemon("Squirtle", mysq);
				MyType = PokemonType.Water;
				MyType2 = PokemonType.None;
				break;

			default:
				print("Pokemon was not added under CheckPokemon()!!");
				break;

		}

		MoveChecker();

	}

	/// <summary>
	/// Sets up the enemy side from CurrentEnemyPokemon, the same way CheckPokemon does for the
	/// player, then fills the enemy moves. An unmatched name activates nothing and leaves the enemy
	/// fields as they were.
	/// </summary>
	public void CheckEnemyPokemon()
	{

		switch (CurrentEnemyPokemon)
		{

			case "Charmander":
				ch.SetActive(true);
				currentEnemyAnimation = ch.GetComponent<Animator>();
				ChangeCurrentE_Pokemon("Charmander", ch);
				EnemyType = PokemonType.Fire;
				EnemyType2 = PokemonType.None;
				break;

			case "Bulbasaur":
				b.SetActive(true);
				currentEnemyAnimation = b.GetComponent<Animator>();
				ChangeCurrentE_Pokemon("Bulbasaur", b);
				EnemyType = PokemonType.Grass;
				// The Grass enemy is dual-typed, so the player's hits on it go through
				// EnemyDealDualDamage.
				EnemyType2 = PokemonType.Poison;
				break;

			case "Squirtle":
				sq.SetActive(true);
				currentEnemyAnimation = sq.GetComponent<Animator>();
				ChangeCurrentE_Pokemon("Squirtle", sq);
				EnemyType = PokemonType.Water;
				EnemyType2 = PokemonType.None;
				break;

		}

		EnemyMoveChecker();

	}

	/// <summary>
	/// Points every player-side reference at model go: the name, the object, its CurrentHealth and
	/// Pokemon components, and its HealthBar. It then hands the bar images and the XP and max
	/// health values to Stat_. go must carry all these components, or the lines after the lookups
	/// throw.
	/// </summary>
	public void ChangeCurrentPokemon(string n, GameObject go)
	{

		currentPokemon = n;
		currentPokemonGO = go;
		cH = go.GetComponent<CurrentHealth>();
		// The chained assignment stores the component in the field and in c, which is used for the
		// XP values below.
		Pokemon c = currentPokemonClass = go.GetComponent<Pokemon>();

		MyBar = currentPokemonGO.GetComponentInChildren<HealthBar>();
		Stat_.bar = MyBar.Bar;
		Stat_.xpBar = MyBar.XPBar;
		Stat_.XP(c.curXP, c.maxXP);

		// maxHealth comes from the same CurrentHealth component that is cached in cH above.
		Stat_.CH(currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);

        // This hides a "+210" text that WaitPanel may have left visible, so a newly chosen model
        // starts without it.
        if (MyBar.XPText.gameObject.activeInHierarchy)
		{
			MyBar.XPText.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Points every enemy-side reference at model i. It copies EnemyLevel into the enemy's Level
	/// first, then sends "X" + CurrentEnemyPokemon + "Stats" to PokemonStats.instance with the
	/// component as the argument. A name without a matching method there makes SendMessage log an
	/// error under its default options.
	/// </summary>
	public void ChangeCurrentE_Pokemon(string n, GameObject i)
	{

		CurrentEnemyPokemon = n;
		CurrentEnemyPokemonGO = i;
		CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
		CurrentEnemyPokemonClass.Level = EnemyLevel;

		enemyCH = i.GetComponent<CurrentHealth>();
		// The message name is built from the enemy's name string, so a new enemy name needs a
		// matching method on PokemonStats.
		PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);

		EnemyBar = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>();
		// Only the enemy's health bar is connected. The XP bar is wired for the player side only.
		Stat_.bar_enemy = EnemyBar.Bar;

		Stat_.CH_E(CurrentEnemyPokemonGO.GetComponent<CurrentHealth>().maxHealth);

	}

	/// <summary>
	/// Fills the player's four move slots for currentPokemon. Each choice has one move and three
	/// empty slots. An unmatched name leaves the slots as they were, and move1Txt then shows
	/// whatever Move1 holds.
	/// </summary>
	public void MoveChecker()
	{

		switch (currentPokemon)
		{

			case "Charmander":
				Move1 = "Scratch";
				Move2 = "";
				Move3 = "";
				Move4 = "";
				break;

			case "Bulbasaur":
				Move1 = "Tackle";
				Move2 = "";
				Move3 = "";
				Move4 = "";
				break;

			case "Squirtle":
				Move1 = "Tackle";
				Move2 = "";
				Move3 = "";
				Move4 = "";
				break;

		}

		move1Txt.text = Move1;

	}

	/// <summary>
	/// Fills the enemy's slots for CurrentEnemyPokemon the same way. Because each enemy has only
	/// EnemyMove1, EnemyUseMove always picks slot 1.
	/// </summary>
	public void EnemyMoveChecker()
	{
		switch (CurrentEnemyPokemon)
		{

			case "Charmander":
				EnemyMove1 = "Scratch";
				EnemyMove2 = "";
				EnemyMove3 = "";
				EnemyMove4 = "";
				break;

			case "Bulbasaur":
				EnemyMove1 = "Tackle";
				EnemyMove2 = "";
				EnemyMove3 = "";
				EnemyMove4 = "";
				break;

			case "Squirtle":
				EnemyMove1 = "Tackle";
				EnemyMove2 = "";
				EnemyMove3 = "";
				EnemyMove4 = "";
				break;

		}
	}

	/// <summary>
	/// Refreshes the move button label from Move1 and asks the MoveImageUpdater returned by
	/// FindObjectOfType to update its images. If none exists in the scene, the second call throws.
	/// </summary>
	public void FightButtonConfiguration()
	{

		move1Txt.text = Move1;
		FindObjectOfType<MoveImageUpdater>().UpdateImageTypes();

	}

}
