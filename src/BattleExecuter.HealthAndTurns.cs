/*
 * Applies battle damage to the player's and the enemy's creature and drives what happens after a
 * faint. HealthDealer lowers health. An own faint runs Die(1), which counts the party slots in
 * Check and lets Actual either mark the player Lost or set Changing so a replacement is picked. An
 * enemy hit goes through CheckHealth(2) to Die(2) and EnemyCheck, which waits on the enemy's
 * Photon properties Lost and Changing. The two sides learn each other's state only through these
 * Photon player properties, and WaitPanel records the win or loss, awards gold and XP and starts
 * the return from battle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ExitGames.Client.Photon;
using static SIS.DBManager;
using Hashtable = ExitGames.Client.Photon.Hashtable;
public partial class BattleExecuter : MonoBehaviour
{
    /// <summary>
    /// Eighteen values; ChangeEnemyType maps each name to its value except None, which it never
    /// sets.
    /// </summary>
    public enum PokemonType { Fire, Water, Physic, Grass, Ground, Rock, Fighting, Flying, Dark, Ghost, Ice, Normal, Dragon, Poison, Bug, Metal, Electric, None };

    /// <summary>
    /// n picks the side, "Me" or "Enemy", and only i == "Subtract" changes any value. The own side
    /// lowers both the shared stat and cH, then starts Die(1) itself when health is zero or below,
    /// bypassing CheckHealth. The enemy side hands off to CheckHealth(2), which either starts
    /// Die(2) or reopens the battle panel. Example: an enemy at 30 hit for 45 ends at -15 and takes
    /// the Die(2) path.
    /// </summary>
    public void HealthDealer(string n, string i, float dmg)
    {
        if (n == "Me")
        {
            if (i == "Subtract")
            {
                mL.Stat_.CurrentVal -= dmg;
                cH.Subtract(dmg);
                cH.StartCoroutine(cH.BodyDamage());
                if (cH.currentHealth <= 0)
                {
                    StartCoroutine(Die(1));
                }
            }
        }
        if (n == "Enemy")
        {
            if (i == "Subtract")
            {
                mL.Stat_.CurrentVal_E -= dmg;
                enemyCH.currentHealth -= dmg;
                CheckHealth(2);
            }
            // Outside the Subtract check, so the enemy's hit reaction plays for any i, while the
            // own side plays it only on Subtract.
            enemyCH.StartCoroutine(enemyCH.BodyDamage());
        }
    }
    /// <summary>
    /// Sets only MyType; the enemy's type goes through ChangeEnemyType.
    /// </summary>
    public void ChangeType(PokemonType t)
    {
        MyType = t;
    }
    /// <summary>
    /// i is 1 for own creature and 2 for the enemy; other values do nothing. A surviving own
    /// creature reopens the panel and clears Ready and Potion so the next turn waits for a fresh
    /// choice; an own faint was already started by HealthDealer when the hit landed.
    /// </summary>
    public void CheckHealth(int i)
    {
        if (i == 1)
        {
            if (cH.currentHealth <= 0)
            {
            }
            else
            {
                bp.gameObject.SetActive(true);
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Ready", false }, { "Potion", false } };
                PhotonNetwork.player.SetCustomProperties(ht);
            }
        }
        if (i == 2)
        {
            if (enemyCH.currentHealth <= 0)
            {
                StartCoroutine(Die(2));
            }
            else
            {
                bp.gameObject.SetActive(true);
            }
        }
    }
	/// <summary>
	/// num 1 is the own creature and 2 the enemy; other values do nothing. An own faint runs Check
	/// in the same frame with no wait, while an enemy faint waits one second before EnemyCheck,
	/// which adds a second of its own.
	/// </summary>
	public IEnumerator Die(int num)
	{
		if (num == 1)
		{
            cH.SendMessage("W", 1f);
			Check();
		}
		if (num == 2)
		{
            enemyCH.SendMessage("W", 1f);
            yield return new WaitForSeconds(1f);
            StartCoroutine(EnemyCheck());
        }
    }
    /// <summary>
    /// Caches the saved health of all six slots in the fields one to six, keyed on slot name plus
    /// "Health", for Actual to test. The count passed on is Slot1, which is never tested, plus the
    /// unbroken run of non-empty slots from Slot2 onward. Example: with Slot2 and Slot3 set but
    /// Slot4 empty, "Three" is passed even if Slot5 and Slot6 are set.
    /// </summary>
    public void Check()
    {
        one = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
        two = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
        three = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
        four = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
        five = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
        six = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");

        if (!string.IsNullOrEmpty(p.Slot2))
        {
            if (!string.IsNullOrEmpty(p.Slot3))
            {
                if (!string.IsNullOrEmpty(p.Slot4))
                {
                    if (!string.IsNullOrEmpty(p.Slot5))
                    {
                        if (!string.IsNullOrEmpty(p.Slot6))
                        {
                            Actual("Six");
                        }
                        else
                        {
                            Actual("Five");
                        }
                    }
                    else
                    {
                        Actual("Four");
                    }
                }
                else
                {
                    Actual("Three");
                }
            }
            else
            {
                Actual("Two");
            }
        }
        else
        {
            Actual("One");
        }
    }
    /// <summary>
    /// Runs after the enemy faints. The (bool) casts expect the enemy owner's Lost and Changing
    /// properties to hold bools, since a missing key unboxes null and throws.
    /// </summary>
    private IEnumerator EnemyCheck()
    {
        // The experience is worked out from the fainted enemy, before its replacement arrives.
        float exp = mL.SummedExperience();
        yield return new WaitForSeconds(1f);
        if ((bool)p.EnemyPV.owner.customProperties["Lost"])
        {
            ui.EnemyStatusText.text = "You won";
            ui.EnemyStatusText.color = Color.green;
            ui.EnemyStatusText.GetComponent<Animator>().Play("StatusText");
			StartCoroutine(WaitPanel(1f, "Won"));
        }
        else
        {
            // Polls once per frame while the enemy picks a replacement, re-sending Ready false
            // each frame so no turn can start until Changing is cleared.
            while ((bool)p.EnemyPV.owner.customProperties["Changing"])
            {
                mL.bttleTxt.text = "Enemy Fainted, Hold On";
                ui.EnemyStatusText.text = "Choosing Pixelmon";
                ui.EnemyStatusText.color = Color.yellow;
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Ready", false } };
                PhotonNetwork.player.SetCustomProperties(ht);
                yield return null;
            }

            // XP is given only once the replacement has been chosen; the winning branch above
            // gives none here, and WaitPanel awards it instead.
            p.currentPokemonClass.AddXP(exp);
            mL.Stat_.CurrentValXP += exp;
            mL.MyBar.XPText.gameObject.SetActive(true);
            mL.MyBar.XPText.text = "+" + exp;
            if (p.currentPokemonClass.LeveledUp())
            {
                p.currentPokemonClass.leveledUp = false;
            }
            ui.EnemyStatusText.text = "Ready";
            ui.EnemyStatusText.color = Color.green;
            ui.EnemyStatusText.GetComponent<Animator>().Play("StatusText");
            mL.bttleTxt.text = "Gained " + exp + " XP!";
            // The panel reopens one second after the enemy's new creature has been processed.
            p.CheckEnemyPokemon(p.PH);
            yield return new WaitForSeconds(1f);
            bp.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// i is the slot count from Check. "One" loses at once without looking at health. For two to
    /// six, Lost is set only when each of the first i cached healths equals -100. Otherwise
    /// Changing and TempWait are set, which keeps the enemy's EnemyCheck waiting, and the panel
    /// opens on the creature list with its Button not interactable. Example: "Three" with one =
    /// -100, two = -100, three = 50 sets Changing.
    /// </summary>
    private  void Actual(string i)
    {
        if (i == "One")
        {
            Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Lost", true } };
            PhotonNetwork.player.SetCustomProperties(ht);
            StartCoroutine(WaitPanel(0, "Lost"));
        }
        else if (i == "Two")
        {
            if (one == -100 && two == -100)
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Lost", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                StartCoroutine(WaitPanel(0, "Lost"));
            }
            else
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Changing", true }, { "TempWait", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                // The panel is forced open only when hidden, so an already open panel keeps its
                // current state.
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        else if (i == "Three")
        {
            if (one == -100 && two == -100 && three == -100)
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Lost", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                StartCoroutine(WaitPanel(0, "Lost"));
            }
            else
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Changing", true }, { "TempWait", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        else if (i == "Four")
        {
            if (one == -100 && two == -100 && three == -100 && four == -100)
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Lost", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                StartCoroutine(WaitPanel(0, "Lost"));
            }
            else
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Changing", true }, { "TempWait", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        else if (i == "Five")
        {
            if (one == -100 && two == -100 && three == -100 && four == -100 && five == -100)
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Lost", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                StartCoroutine(WaitPanel(0, "Lost"));
            }
            else
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Changing", true }, { "TempWait", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        else if (i == "Six")
        {
            if (one == -100 && two == -100 && three == -100 && four == -100 && five == -100 && six == -100)
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Lost", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                StartCoroutine(WaitPanel(0, "Lost"));
            }
            else
            {
                Hashtable ht = new ExitGames.Client.Photon.Hashtable { { "Changing", true }, { "TempWait", true } };
                PhotonNetwork.player.SetCustomProperties(ht);
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        
    }
    /// <summary>
    /// seconds delays the outcome; d is "Lost" or "Won", and any other value only waits. The Loss
    /// and Wins counters are read, incremented and saved back in ZPlayerPrefs.
    /// </summary>
    private IEnumerator WaitPanel(float seconds, string d)
    {
        yield return new WaitForSeconds(seconds);
        if (d == "Lost")
        {
            int lossCounter = ZPlayerPrefs.GetInt("Loss") + 1;
            ZPlayerPrefs.SetInt("Loss", lossCounter);
            // ReturnFromBattle gets 2 on a loss and 1 on a win, and is started on p so it runs on
            // that object.
            p.StartCoroutine(p.ReturnFromBattle(2));
        }
        if (d == "Won")
        {
            int winCounter = ZPlayerPrefs.GetInt("Wins") + 1;
            ZPlayerPrefs.SetInt("Wins", winCounter);
            IncreaseFunds("Gold", 15);

				// The last enemy's experience is summed and awarded here, because EnemyCheck's
				// winning branch gives no XP.
				float exp = mL.SummedExperience();
				p.currentPokemonClass.AddXP(exp);
				mL.Stat_.CurrentValXP += exp;
				mL.MyBar.XPText.gameObject.SetActive(true);
				mL.MyBar.XPText.text = "+" + exp;
				if (p.currentPokemonClass.LeveledUp())
				{
					p.currentPokemonClass.leveledUp = false;
				}
				mL.bttleTxt.gameObject.SetActive(true);
			mL.bttleTxt.text = "Gained " + exp + " XP!";
			// If LeveledUp still reports true after the flag was cleared above, the gold message
			// stays 1.5 seconds longer before leaving, and the flag is cleared again.
			if (p.currentPokemonClass.LeveledUp())
			{
				yield return new WaitForSeconds(1.5f);
				// l 1 shows English and 2 Spanish; any other value keeps the XP message.
				if (l == 1)
				{
					mL.bttleTxt.text = "Gained 15 Gold!";
				}
				if (l == 2)
				{
					mL.bttleTxt.text = "Ganado 15 oro!";
				}
				yield return new WaitForSeconds(1.5f);
				p.StartCoroutine(p.ReturnFromBattle(1));
				p.currentPokemonClass.leveledUp = false;
			}
			else
			{
				yield return new WaitForSeconds(1.5f);
				if (l == 1)
				{
					mL.bttleTxt.text = "Gained 15 Gold!";
				}
				if (l == 2)
				{
					mL.bttleTxt.text = "Ganado 15 oro!";
				}
				p.StartCoroutine(p.ReturnFromBattle(1));
			}

            // The win sound plays one second after ReturnFromBattle has already been started.
            yield return new WaitForSeconds(1f);
            M.SFX.PlayOneShot(aS.Win);
        }
    }
    /// <summary>
    /// Exact, case-sensitive name match; an unknown string or "None" leaves EnemyType unchanged.
    /// </summary>
    public void ChangeEnemyType(string type)
    {
        if (type == "Fire")
        {
            EnemyType = PokemonType.Fire;
        }
        if (type == "Water")
        {
            EnemyType = PokemonType.Water;
        }
        if (type == "Grass")
        {
            EnemyType = PokemonType.Grass;
        }
        if (type == "Flying")
        {
            EnemyType = PokemonType.Flying;
        }
        if (type == "Fighting")
        {
            EnemyType = PokemonType.Fighting;
        }
        if (type == "Ghost")
        {
            EnemyType = PokemonType.Ghost;
        }
        if (type == "Electric")
        {
            EnemyType = PokemonType.Electric;
        }
        if (type == "Ground")
        {
            EnemyType = PokemonType.Ground;
        }
        if (type == "Rock")
        {
            EnemyType = PokemonType.Rock;
        }
        if (type == "Metal")
        {
            EnemyType = PokemonType.Metal;
        }
        if (type == "Physic")
        {
            EnemyType = PokemonType.Physic;
        }
        if (type == "Dark")
        {
            EnemyType = PokemonType.Dark;
        }
        if (type == "Poison")
        {
            EnemyType = PokemonType.Poison;
        }
        if (type == "Bug")
        {
            EnemyType = PokemonType.Bug;
        }
        if (type == "Ice")
        {
            EnemyType = PokemonType.Ice;
        }
        if (type == "Normal")
        {
            EnemyType = PokemonType.Normal;
        }
        if (type == "Dragon")	
        {
            EnemyType = PokemonType.Dragon;
        }
    }
    /// <summary>
    /// enemyCH is the health that HealthDealer and CheckHealth act on for the enemy, so enemy
    /// damage lands on whichever object was passed here last.
    /// </summary>
    public void ChangeEnemyAnimation(Animator a, GameObject g)
    {
        currentEnemyAnimation = a;
        enemyCH = g.GetComponent<CurrentHealth>();
    }
}
