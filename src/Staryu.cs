/*
 * Handles Staryu's moves. The player's copy reads and extends its saved moves, while an enemy copy
 * gets a level-based set pushed into MoveList_Story.
 */
using System;
using UnityEngine;

public class Staryu : MonoBehaviour
{
	public bool enemy;

	private EnemyPokemon EP;

	private MoveList_Story ml;

	/// <summary>
	/// Shared by all Staryu instances, so the latest player-side Start or Grow call wins.
	/// </summary>
	public static string Move1;

	public static string Move2;

	public static string Move3;

	public static string Move4;

	private void Start()
	{
		if (!enemy)
		{
			// The key prefix is the component's ToString, which includes the GameObject name. An
			// empty first move becomes Tackle and is saved.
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
	/// Water Gun comes at level 7 and Rapid Spin at level 13, while the enemy branch never assigns
	/// Rapid Spin.
	/// </summary>
	public void Grow(int lvl)
	{
		switch (lvl)
		{
		case 7:
			Move2 = "Water Gun";
			PlayerPrefs.SetString(ToString() + "Move2", Move2);
			break;
		case 13:
			Move3 = "Rapid Spin";
			PlayerPrefs.SetString(ToString() + "Move3", Move3);
			break;
		}
	}

	private void CheckEnemyMoves()
	{
		// Levels 21 or above match nothing and leave the enemy moves unchanged.
		if (EP.LevelReturn() >= 1 && EP.LevelReturn() <= 5)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = "";
			ml.EnemyMove3 = "";
			ml.EnemyMove4 = "";
		}
		if (EP.LevelReturn() > 5 && EP.LevelReturn() < 21)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = "Water Gun";
			ml.EnemyMove3 = "";
			ml.EnemyMove4 = "";
		}
		ml.EnemyMoveChecker();
	}
}
