// Stand-in for Niobium Studios' Daily Rewards: a calendar of daily prizes kept in PlayerPrefs.
// A claim is due once a calendar day: the day after the last claimed one when the last claim was yesterday, day 1 on
// the first claim, after the last day of the calendar, or when a day or more was missed. A second claim on the same
// day (or with the clock set back before the last claim) is refused.
// PlayerPrefs keys: "DailyRewards.LastClaimDate" (string, yyyy-MM-dd), "DailyRewards.LastDay" (int).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace NiobiumStudios
{
    [Serializable]
    public class Reward
    {
        public int reward;
    }

    public class DailyRewards : MonoBehaviour
    {
        public delegate void OnClaimPrize(int day);

        public static DailyRewards instance;
        public static OnClaimPrize onClaimPrize;
        /// <summary>Today's date for the calendar; a host or test may replace it to move the date.</summary>
        public static Func<DateTime> Now = () => DateTime.Now;

        /// <summary>The prize of each day, day 1 first. Left empty, it takes the defaults below.</summary>
        public List<Reward> rewards = new List<Reward>();

        const string LastDateKey = "DailyRewards.LastClaimDate";
        const string LastDayKey = "DailyRewards.LastDay";
        const string DateFormat = "yyyy-MM-dd";
        // Days 1-13 gold, 14-19 diamonds, 20 the special prize (one unlock).
        static readonly int[] defaults = { 10, 15, 20, 25, 30, 35, 40, 45, 50, 60, 70, 80, 100, 5, 5, 10, 10, 15, 20, 1 };

        void Awake()
        {
            instance = this;
            FillDefaults();
        }

        void FillDefaults()
        {
            if (rewards == null) rewards = new List<Reward>();
            if (rewards.Count > 0) return;
            foreach (int amount in defaults) rewards.Add(new Reward { reward = amount });
        }

        /// <summary>The reward of a day counted from 1; a day outside the calendar gives an empty reward.</summary>
        public Reward GetReward(int day)
        {
            FillDefaults();
            return day >= 1 && day <= rewards.Count ? rewards[day - 1] : new Reward();
        }

        /// <summary>The day whose prize can be claimed today, or 0 when today's prize was already claimed.</summary>
        public int DueDay
        {
            get
            {
                FillDefaults();
                DateTime last;
                if (!DateTime.TryParseExact(PlayerPrefs.GetString(LastDateKey), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out last))
                    return 1;
                int daysSince = (Now().Date - last.Date).Days;
                if (daysSince <= 0) return 0;
                int lastDay = PlayerPrefs.GetInt(LastDayKey);
                if (daysSince > 1 || lastDay >= rewards.Count) return 1;
                return lastDay + 1;
            }
        }

        /// <summary>Claims the day that is due and raises onClaimPrize(day); false, with no event, when nothing is due today.</summary>
        public bool ClaimPrize()
        {
            int day = DueDay;
            if (day == 0) return false;
            PlayerPrefs.SetString(LastDateKey, Now().ToString(DateFormat, CultureInfo.InvariantCulture));
            PlayerPrefs.SetInt(LastDayKey, day);
            onClaimPrize?.Invoke(day);
            return true;
        }
    }
}
