using System;
using System.Collections.Generic;

namespace PMod.Routes
{
    /// <summary>
    /// Value names are written by Serialize and parsed back by LoadInput, so renaming one breaks
    /// previously exported text.
    /// </summary>
    public enum RUN
    {
        RUN_1,
        RUN_2,
        RUN_KINTARO,
        RUN_HOLY,
        RUN_UMBRELLA,
        RUN_CUSTOM
    }

    public class Route 
    {
        /// <summary>
        /// Maps each listed level to the run whose route holds it for unlocking the eternal levels.
        /// </summary>
        public readonly Dictionary<DefineEnum.GAMEINFO_MIS, RUN> runsUnlockingEternal = new Dictionary<DefineEnum.GAMEINFO_MIS, RUN>{
            {DefineEnum.GAMEINFO_MIS.MAS4, RUN.RUN_2},
            {DefineEnum.GAMEINFO_MIS.MAS8, RUN.RUN_1},
            {DefineEnum.GAMEINFO_MIS.MTM, RUN.RUN_1 },
        };

        /// <summary>
        /// Held by reference, so LoadInput edits the caller's dictionaries in place.
        /// </summary>
        private Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>> route;

        public Route(Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>> route)
        {
            this.route = route;
        }

        // returns a dictionary of mission -> record IDs for a run
        public Dictionary<DefineEnum.GAMEINFO_MIS, int[]> GetRunRoute(RUN run)
        {
            // Throws KeyNotFoundException for a run with no table, which LoadInput also hits on
            // such a header.
            return route[run];
        }

        /// <summary>
        /// Writes one header line "RUN&lt;TAB&gt;LEVEL", then one "&lt;TAB&gt;id&lt;TAB&gt;name"
        /// line per id, keeping the array order.
        /// </summary>
        private List<string> RenderDictToLines(RUN run, Dictionary<DefineEnum.GAMEINFO_MIS, int[]> dict)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<DefineEnum.GAMEINFO_MIS, int[]> pair in dict)
            {
                lines.Add(run.ToString() + "\t" + pair.Key.ToString());
                foreach (int id in pair.Value)
                {
                    // LoadInput reads only the id column. The name column is there for people
                    // reading the text.
                    lines.Add(String.Format("\t{0}\t{1}", id, PModStrings.GetLocalPropUniqueName(id)));
                }
            }
            return lines;
        }

        public string Serialize()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>> pair in route)
            {
                lines.AddRange(RenderDictToLines(pair.Key, pair.Value));
            }
            // No trailing newline is added. An empty last line would make LoadInput fail when it
            // parses the header.
            return String.Join("\n", lines);
        }

        /// <summary>
        /// Replaces the whole route. A run or level missing from the input stays empty after the
        /// clear. A repeated header overwrites the earlier list. Malformed input throws and leaves
        /// the route as it was.
        /// </summary>
        public void LoadInput(string input)
        {
            // Parse into empty tables, one per run, and clear the old route only once every line
            // has been read
            Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>> parsed = new Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>>();
            foreach (KeyValuePair<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>> pair in route)
            {
                parsed[pair.Key] = new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>();
            }
            // Process input
            string[] lines = input.Split('\n');
            // Stays null until the first header line. A leading tabbed line then fails on the null
            // currentIDs.
            Dictionary<DefineEnum.GAMEINFO_MIS, int[]> currentMissions = null; // reference to the dictionary the final item needs to be added to
            // Placeholder only. It is never stored, because saving requires currentMissions to be
            // set by a header first.
            DefineEnum.GAMEINFO_MIS currentMission = DefineEnum.GAMEINFO_MIS.MAS1;
            List<int> currentIDs = null;
            for (int i = 0; i < lines.Length; ++i)
            {
                string cur = lines[i];
                // Any line not starting with a tab counts as a header, including a blank one,
                // which makes Enum.Parse throw.
                if (!cur.StartsWith("\t"))
                {
                    // We're starting a new mission/run combo
                    if (currentMissions != null)
                    {
                        // We're saving the previous mission/run combo
                        currentMissions[currentMission] = currentIDs.ToArray();
                    }
                    // A header needs both fields. With no tab, pieces[1] throws
                    // IndexOutOfRangeException.
                    string[] pieces = cur.Split('\t');
                    // Enum.Parse is case-sensitive here and throws on a name that is not a RUN
                    // value.
                    RUN run = (RUN)Enum.Parse(typeof(RUN), pieces[0]);
                    currentMissions = parsed[run];
                    currentMission = (DefineEnum.GAMEINFO_MIS)Enum.Parse(typeof(DefineEnum.GAMEINFO_MIS), pieces[1]);
                    currentIDs = new List<int>();
                }
                else
                {
                    // We're reading a tabbed line
                    cur = cur.Substring(1);
                    // An id line must hold a second tab after the id. Without it IndexOf returns
                    // -1 and Substring throws, even when no name follows.
                    string id = cur.Substring(0, cur.IndexOf('\t'));
                    // int.Parse throws on anything that is not a plain integer, for example
                    // "\t12x\tname".
                    currentIDs.Add(int.Parse(id));
                }
            }
            // save last run/mission
            if (currentMissions != null)
            {
                // We're saving the previous mission/run combo
                currentMissions[currentMission] = currentIDs.ToArray();
            }
            // Clear old route
            foreach (KeyValuePair<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>> pair in route)
            {
                pair.Value.Clear();
                foreach (KeyValuePair<DefineEnum.GAMEINFO_MIS, int[]> level in parsed[pair.Key])
                {
                    pair.Value[level.Key] = level.Value;
                }
            }
        }
    
    }
}
