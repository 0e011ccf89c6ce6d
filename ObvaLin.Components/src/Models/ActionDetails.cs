/*
 * Stores timed, typed actions and turns them into actions-per-minute figures: counts in fixed
 * buckets, per-type counts in sampled windows, and per-type totals. The two private lists are
 * parallel, so index k in both describes one action.
 */
using System.Collections.Generic;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models
{
    class ActionDetails
    {
        /// <summary>
        /// Parallel to actionTypes. AddAction appends to both lists, which keeps their indexes
        /// aligned.
        /// </summary>
        private readonly List<int> actionTimes = new List<int>();
        private readonly List<ActionType> actionTypes = new List<ActionType>();

        public void AddAction(int time, ActionType type)
        {
            actionTimes.Add(time);
            actionTypes.Add(type);
        }

        /// <summary>
        /// Counts actions in consecutive buckets, each interval long, using a cursor i that only
        /// moves forward, so actions must have been added in non-decreasing time order. The loop
        /// test reduces to ti &lt;= time + intPre, the end of the bucket. With interval 60000, the
        /// pass at time 30000 counts actions up to 60000, and the pass at 90000 counts those up to
        /// 120000.
        /// </summary>
        public List<float> GetAPMCurve(int interval, int totalTime)
        {
            var result = new List<float>();
            int intPre = interval / 2;
            int intPost = interval - intPre;
            int i = 0;

            for (int time = intPost; time < totalTime; time += interval)
            {
                int count = 0;
                if (i<actionTimes.Count)
                {
                    int ti = actionTimes[i];
                    while (ti < time || !(ti - intPre > time))
                    {
                        count++;
                        i++;
                        if (i < actionTimes.Count)
                            ti = actionTimes[i];
                        else
                            break;
                    }
                }
                // This is count * 60000 / interval, so an interval of 30000 with 10 actions gives
                // 20.
                result.Add(count * 1000f * 60f / interval);
            }

            return result;
        }

        /// <summary>
        /// Samples are Step = totalTime / pointsToGenerate apart. Each sample counts every action
        /// strictly inside (time - intPost, time + intPre), so windows overlap when Step is smaller
        /// than interval. Example: totalTime 600000, 100 points and interval 60000 give Step 6000
        /// and a first window of (0, 60000).
        /// </summary>
        public ApmEntryList GetTypedApmCurve(int interval, int pointsToGenerate, int totalTime)
        {
            var apmEntries =  new ApmEntryList(pointsToGenerate);
            apmEntries.Step = totalTime / pointsToGenerate;
            apmEntries.TotalTime = totalTime;
            apmEntries.Interval = interval;
            apmEntries.PointsCount = pointsToGenerate;

            int intPre = interval / 2;
            int intPost = interval - intPre;
     
            for (int time = intPost; time < totalTime; time += apmEntries.Step)
            {
                var entry = new ApmEntry(interval);

                for (int k = 0; k < actionTimes.Count; k++)
                {
                    int ti = actionTimes[k];
                    if (ti > time - intPost && ti < time + intPre)
                    {
                        entry.RecordAction(actionTypes[k]);
                    }
                }
                apmEntries.Add(entry);
            }

            return apmEntries;
        }

        /// <summary>
        /// Each listed type is seeded with zero so it appears in the result even with no actions. A
        /// recorded type outside this list would make the increment below throw
        /// KeyNotFoundException.
        /// </summary>
        internal Dictionary<ActionType, int> GetTypedActionCounts()
        {
            var result = new Dictionary<ActionType, int>();

            result.Add(ActionType.RightClick, 0);
            result.Add(ActionType.RemoveUnit, 0);
            result.Add(ActionType.SubGroup, 0);
            result.Add(ActionType.SelectHotKey, 0);
            result.Add(ActionType.Esc, 0);
            result.Add(ActionType.Select, 0);
            result.Add(ActionType.AssignHotKey, 0);
            result.Add(ActionType.HeroMenu, 0);
            result.Add(ActionType.BuildMenu, 0);
            result.Add(ActionType.BuildTrain, 0);
            result.Add(ActionType.Ability, 0);
            result.Add(ActionType.Basic, 0);
            result.Add(ActionType.Item, 0);

            for (int i = 0; i < actionTimes.Count; i++)
            {
                result[actionTypes[i]]++;
            }

            return result;
        }
    }
}
