using System;
using System.Collections.Generic;

namespace Alarm_Key_History_Merge
{
    public class KeyDictionary
    {
        private Dictionary<string, string> millKeys = new Dictionary<string, string>();
        private Dictionary<string, string> latheKeys = new Dictionary<string, string>();

        public KeyDictionary()
        {
            // Key codes are the keys' places in this list, counted from 1 in their order on the
            // keypad: this numbering is the project's own. A key that a mill and a lathe label
            // differently stands as "<mill label>|<lathe label>".
            string[] keys = {
                "RESET", "POWER UP", "RECOVER", "F1", "F2", "F3", "F4",
                "UP", "DOWN", "LEFT", "RIGHT", "PAGE UP", "PAGE DOWN", "HOME", "END",
                "PROGRAM", "POSITION", "OFFSET", "CURRENT COMMANDS", "ALARMS", "DIAGNOSTIC", "SETTING", "HELP",
                "EDIT", "MEMORY", "MDI", "HANDLE JOG", "ZERO RETURN", "LIST PROGRAM",
                "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
                "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
                "+X", "-X", "+Y", "-Y", "+Z", "-Z", "JOG LOCK", ".0001", ".001", ".01", ".1",
                "-10 FEEDRATE", "100% FEEDRATE", "+10 FEEDRATE", "-10 SPINDLE", "100% SPINDLE", "+10 SPINDLE",
                "ATC FWD|TURRET FWD", "ATC REV|TURRET REV",
                "CYCLE START", "FEED HOLD", "SINGLE BLOCK",
                "INSERT", "ALTER", "DELETE", "UNDO", "CANCEL", "WRITE/ENTER", "SHIFT"
            };

            for (int i = 0; i < keys.Length; i++)
            {
                string[] labels = keys[i].Split('|');
                this.millKeys.Add((i + 1).ToString(), labels[0]);
                this.latheKeys.Add((i + 1).ToString(), labels[labels.Length - 1]);
            }
        }

        public string getKey(string key, Boolean isMill)
        {
            Dictionary<string, string> keys = isMill ? this.millKeys : this.latheKeys;

            // A code that the table does not hold comes back as it was written.
            string label;
            return keys.TryGetValue(key, out label) ? label : key;
        }
    }
}
