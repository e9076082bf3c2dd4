/*
 * Holds current and maximum values for three bars (player health, enemy health and experience) and
 * mirrors each change onto its Barscript. The property setters clamp the current value to the
 * range from zero to the maximum and then push it to the bar. The CH, CH_CURRENT and XP methods
 * write the fields directly, and an Initialize call then replays those fields through the setters.
 */
using UnityEngine;

[System.Serializable]
public class Stat
{
	public Barscript bar;

	public Barscript bar_enemy;

	public Barscript xpBar;

	public float maxVal;

	public float currentVal;

	public float maxVal_e;

	public float currentVal_e;

	public float maxValXP;

	public float currentValXP;

	public float CurrentVal
	{
		get
		{
			return currentVal;
		}
		set
		{
			// A health drop below zero, such as 30 - 45, is stored as 0.
			currentVal = Mathf.Clamp(value, 0f, MaxVal);
			bar.Value = currentVal;
		}
	}

	public float MaxVal
	{
		get
		{
			return maxVal;
		}
		set
		{
			maxVal = value;
			bar.MaxValue = maxVal;
		}
	}

	public float CurrentVal_E
	{
		get
		{
			return currentVal_e;
		}
		set
		{
			currentVal_e = Mathf.Clamp(value, 0f, MaxVal_E);
			bar_enemy.Value = currentVal_e;
		}
	}

	public float MaxVal_E
	{
		get
		{
			return maxVal_e;
		}
		set
		{
			maxVal_e = value;
			bar_enemy.MaxValue = maxVal_e;
		}
	}

	public float CurrentValXP
	{
		get
		{
			return currentValXP;
		}
		set
		{
			currentValXP = Mathf.Clamp(value, 0f, MaxValXP);
			xpBar.Value = currentValXP;
		}
	}

	public float MaxValXP
	{
		get
		{
			return maxValXP;
		}
		set
		{
			maxValXP = value;
			xpBar.MaxValue = maxValXP;
		}
	}

	public void CH_E(float mx_health)
	{
		maxVal_e = mx_health;
		currentVal_e = mx_health;
		Initialize_E();
	}

	public void CH(float mx_health)
	{
		maxVal = mx_health;
		currentVal = mx_health;
		Initialize();
	}

	public void CH_CURRENT(float cur_health, float mx)
	{
		maxVal = mx;
		currentVal = cur_health;
		Initialize();
	}

	public void CH_CURRENT_E(float cur_health, float mx)
	{
		maxVal_e = mx;
		currentVal_e = cur_health;
		Initialize_E();
	}

	public void XP(float xp, float mxXp)
	{
		maxValXP = mxXp;
		currentValXP = xp;
		InitializeXP();
	}

	public void Initialize()
	{
		// The maximum is set first so the current value is clamped against the new maximum:
		// CH_CURRENT(120, 100) ends with currentVal 100.
		MaxVal = maxVal;
		CurrentVal = currentVal;
	}

	public void Initialize_E()
	{
		MaxVal_E = maxVal_e;
		CurrentVal_E = currentVal_e;
	}

	public void InitializeXP()
	{
		MaxValXP = maxValXP;
		CurrentValXP = currentValXP;
	}
}
