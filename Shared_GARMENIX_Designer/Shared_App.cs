/*
 * Holds app-wide design state in static fields, so every page reads and writes the same values.
 * These cover single choices such as metal and gold top, the calling assembly, and two string
 * dictionaries. One dictionary holds selections and the other holds summary lines, which the
 * preview and summary pages display. Entries are set by key, trimmed back to the first three, or
 * fully cleared by reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Shared_GARMENIX_Designer
{
    public class Shared_App
    {
        static string metal;
        static string goldTop;
        static Dictionary<string, string> User_selections = new Dictionary<string,string>();
        static Dictionary<string, string> summary = new Dictionary<string, string>();
        static Assembly assembly;
        static string TheDesigner;
        static string TheAcademy;
        public static void setDesigner(string input)
        {
            TheDesigner = input;
        }
        public static string getDesigner()
        {
            return TheDesigner;
        }

        public static void setAcademy(string input)
        {
            TheAcademy = input;
        }
        public static string getAcademy()
        {
            return TheAcademy;
        }
        public static void setMetal(string input)
        {
            metal = input;
        }

        public static string getMetal()
        {
            return metal;
        }

        public static void setGoldTop(string input)
        {
            goldTop = input;
        }

        public static string getGoldTop()
        {
            return goldTop;
        }

        public static void setCallingAssembly(Assembly calling_assembly)
        {
            assembly = calling_assembly;
        }

        public static Assembly getCallingAssembly()
        {
            return assembly;
        }

        public static void Add_User_Selections(string index, string input)
        {
            // Indexer assignment adds a new key or overwrites an existing one, so repeating a key
            // never throws.
            User_selections[index] = input;
        }
        public static void Add_to_summary_list(string index, string input)
        {
            summary[index] = input;
        }

        public static void Remove_User_Selections()
        {
            // Keeps the first three entries in enumeration order: with five entries, i runs 4 then
            // 3, and the three earliest remain; with three or fewer entries nothing is removed.
            for (int i = User_selections.Count() - 1; i > 2; i--)//we start from the end to remove in order
            {
                User_selections.Remove(User_selections.ElementAt(i).Key);
            }
            // BaseStone is then set back, or added, with a null value, so DoesItInclude reports
            // false for it.
            Add_User_Selections("BaseStone", null);//reset BaseStone to null
        }
        public static void Remove_summary_Selections()
        {
            // Same trimming as for selections: every entry after the first three is dropped, then
            // BaseStone is set to null.
            for (int i = summary.Count() - 1; i > 2; i--)//we start from the end to remove in order
            {
                summary.Remove(summary.ElementAt(i).Key);
            }
            Add_to_summary_list("BaseStone", null);//reset BaseStone to null
        }

        public static List<string> get_selection_list()
        {
            // Returns a new list of the values with null entries included; the pages skip the
            // nulls when displaying.
            return new List<string>(User_selections.Values);
        }

        public static List<string> get_summary_list()
        {
            return new List<string>(summary.Values);
        }

        public static Boolean DoesItInclude(string key)
        {
            // A key that is present with a null value counts as not included.
            if (User_selections.ContainsKey(key) && User_selections[key] != null)
            {
                return true;
            }
            return false;
        }
        public static void reset()
        {
            // Only the two dictionaries and metal are cleared; gold top, designer, academy and the
            // assembly keep their values.
            User_selections.Clear();
            summary.Clear();
            metal = null;
        }

    }
}
