/*
 * Extends the fix act with a second name and two frame numbers, serialized under the "swap" act
 * name. Parse rejects other act names with null, lets the inherited Retrieve read the base fields,
 * then reads the three swap fields. ToHash starts from the base dictionary and overwrites its act
 * entry.
 */
using System.Collections.Generic;

namespace Cyvanor
{
    public class ActSwap : ActFix
    {
        const string CLASS_NAME = "swap";

        const string SUB_NAME_KEY = "sub_name_key";
        const string MAIN_KEY = "main_frame_key";
        const string SUB_KEY = "sub_frame_key";

        public ActSwap() : base()
        {
        }

        public string SubName { get; set; }
        public int  MainFrame { get; set; }
        public int  SubFrame  { get; set; }

        public static ActSwap Parse(Dictionary<string, object> d)
        {
            if (!d.ContainsKey(ACT_KEY) || d[ACT_KEY].ToString() != CLASS_NAME)
            {
                return null;
            }
            ActSwap a = new ActSwap();
            // Base fields are read from the same dictionary before the swap-specific keys.
            a.Retrieve(d);
            a.SubName = Unit.StringParse(d, SUB_NAME_KEY);
            a.MainFrame = Unit.IntParse(d, MAIN_KEY);
            a.SubFrame = Unit.IntParse(d, SUB_KEY);
            return a;
        }

        public override string ToTitle()
        {
            return "[swap]";
        }

        public override Dictionary<string, object> ToHash()
        {
            Dictionary<string, object> d = base.ToHash();
            // Replaces the act name the base ToHash wrote, so the output passes the act-name check
            // in Parse.
            d[ACT_KEY] = CLASS_NAME;
            d[SUB_NAME_KEY] = SubName;
            // Frame numbers are stored as ints, not strings, unlike the numeric fields of the
            // particle act.
            d[MAIN_KEY] = MainFrame;
            d[SUB_KEY] = SubFrame;
            return d;
        }
    }
}
