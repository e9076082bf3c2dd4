/*
 * Sets up a Starmie's moves. The player's copy loads its four moves from PlayerPrefs and learns
 * new moves on level-up. An enemy copy writes a level-based move set into MoveList_Story.
 */
using System;
using System.Text;
using UnityEngine;

public class Starmie : MonoBehaviour
{
	public bool enemy;

	private EnemyPokemon EP;

	private MoveList_Story ml;

	/// <summary>
	/// These fields are static, so every Starmie instance shares one set and the last player-side
	/// Start or Grow call decides it.
	/// </summary>
	public static string Move1;

	public static string Move2;

	public static string Move3;

	public static string Move4;

	private void Start()
	{
		if (!enemy)
		{
			// The keys begin with this component's ToString, which includes the GameObject name,
			// so renaming the object changes which saved moves load.
			Move1 = PlayerPrefs.GetString(ToString() + "Move1");
			Move2 = PlayerPrefs.GetString(ToString() + "Move2");
			Move3 = PlayerPrefs.GetString(ToString() + "Move3");
			Move4 = PlayerPrefs.GetString(ToString() + "Move4");
			if (Move1 == "")
			{
				Move1 = "Tackle";
			}
			PlayerPrefs.SetString(ToString() + "Move1", Move1);
		}
		else
		{
			EP = GetComponent<EnemyPokemon>();
			ml = UnityEngine.Object.FindObjectOfType<MoveList_Story>();
			CheckEnemyMoves();
		}
	}

	/// <summary>
	/// Only levels 7 and 22 teach a move, and each new move is saved at once.
	/// </summary>
	public void Grow(int lvl)
	{
		switch (lvl)
		{
		case 7:
			Move2 = "Water Gun";
			PlayerPrefs.SetString(ToString() + "Move2", Move2);
			break;
		case 22:
			Move3 = "Rapid Spin";
			PlayerPrefs.SetString(ToString() + "Move3", Move3);
			break;
		}
	}

	private void CheckEnemyMoves()
	{
		// Only below 22 gets three moves; levels 22 and above keep earlier values.
		if (EP.LevelReturn() >= 1 && EP.LevelReturn() <= 5)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = "";
			ml.EnemyMove3 = "";
			ml.EnemyMove4 = "";
		}
		if (EP.LevelReturn() > 5 && EP.LevelReturn() < 22)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = "Water Gun";
			ml.EnemyMove3 = "Water Pulse";
			ml.EnemyMove4 = "";
		}
		// This call runs after whichever branch matched, including for levels below 1 that set
		// nothing.
		ml.EnemyMoveChecker();
	}
}
