/*
 * Reads digital-input settings from a binary reader and writes them into an Excel sheet, one group
 * per call. Both public methods go through DisplayInputs, which reads three bytes per input and
 * turns the use and assignment bytes into text. DisplayFsgDIData keeps the inputs it reads in
 * fsgDiStruct and uses their use codes to decide which inputs also get a Generic group. The three
 * generic bytes are read for every input, so the reader's position does not depend on those use
 * codes. Each lookup turns any code without a case into "Error".
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class DIData : DataOnExcel
    {
        /// <summary>
        /// DisplayInputs writes input i's values at rows 4 * i + 1 to 4 * i + 3, so the array must
        /// keep exactly four labels per input, in this order.
        /// </summary>
        public object[] diItems = {"DI 1:", "Use", "Assignment", "Action",
                                       "DI 2:", "Use", "Assignment", "Action",
                                       "DI 3:", "Use", "Assignment", "Action",
                                       "DI 4:", "Use", "Assignment", "Action",
                                       "DI 5:", "Use", "Assignment", "Action",
                                       "DI 6:", "Use", "Assignment", "Action",
                                       "DI 7:", "Use", "Assignment", "Action",
                                       "DI 8:", "Use", "Assignment", "Action",
                                       "DI 9:", "Use", "Assignment", "Action",
                                       "DI 10:", "Use", "Assignment", "Action"};

        /// <summary>
        /// DisplayFsgDIData also takes each input's heading from index 4 * i as the title of that
        /// input's Generic group.
        /// </summary>
        public object[] fsgDiItems = {"DI 11:", "Use", "Assignment", "Action",
                                          "DI 12:", "Use", "Assignment", "Action",
                                          "DI 13:", "Use", "Assignment", "Action",
                                          "DI 14:", "Use", "Assignment", "Action",
                                          "DI 15:", "Use", "Assignment", "Action"};

        /// <summary>
        /// These are the rows of a Generic group, in the order the state, input state and action
        /// values are written.
        /// </summary>
        public object[] fsgGenericItems = { "State", "Input State", "Goto" };

        /// <summary>
        /// Inputs 11 to 15, kept so that their Generic groups can be shown.
        /// </summary>
        public Digital_Input_Struct_Type[] fsgDiStruct = new Digital_Input_Struct_Type[(int)Constants.MAX_FSG_DIGITAL_INPUTS];

        public Range DisplayDIData(BinaryReader rdr, Range rangeVar)
        {
            // The input array is new and is dropped after the call; only the written cells and the
            // reader's position remain.
            return DisplayInputs(rdr, rangeVar, "Digital Inputs", diItems, new Digital_Input_Struct_Type[(int)Constants.MAX_DIGITAL_INPUTS]);
        }

        /// <summary>
        /// Shows inputs 11 to 15, then reads the generic settings of all five inputs and shows
        /// them as a group of its own for each input whose use is Generic.
        /// </summary>
        public Range DisplayFsgDIData(BinaryReader rdr, Range rangeVar)
        {
            // DisplayInputs must run first, because it fills each di_use in fsgDiStruct that the
            // loop below tests.
            rangeVar = DisplayInputs(rdr, rangeVar, "FSG Digital Inputs", fsgDiItems, fsgDiStruct);
            for (int i = 0; i < fsgDiStruct.Length; i++)
            {
                byte state = rdr.ReadByte();
                byte inputState = rdr.ReadByte();
                byte action = rdr.ReadByte();
                // For example, if only i = 2 is Generic, a single group titled "DI 13:" is
                // written, yet three bytes are still consumed for every input.
                if ((Constants)fsgDiStruct[i].di_use == Constants.GENERIC)
                {
                    // valueRange is the first value cell of the new group, so offsets 0, 1 and 2
                    // below match State, Input State and Goto.
                    Range valueRange = DisplayHeadersAndNames(rangeVar, (string)fsgDiItems[4 * i], fsgGenericItems);
                    valueRange.set_Value(Type.Missing, GetGenericState(state));
                    // The input state is written as its raw byte, unlike state and action, which
                    // go through lookups.
                    valueRange[1, 0].set_Value(Type.Missing, inputState);
                    valueRange[2, 0].set_Value(Type.Missing, GetGenericAction(action));
                    // Moves rangeVar past the three rows, so the next Generic group, or the
                    // caller, starts below them.
                    rangeVar = EndGroup(rangeVar, fsgGenericItems.Length);
                }
            }
            return rangeVar;
        }

        // each input is a heading row, then its use, assignment and action rows
        private Range DisplayInputs(BinaryReader rdr, Range rangeVar, string heading, object[] items, Digital_Input_Struct_Type[] inputs)
        {
            // Row k of valueRange holds the value for items[k]; heading rows such as items[0] are
            // left empty.
            Range valueRange = DisplayHeadersAndNames(rangeVar, heading, items);
            for (int i = 0; i < inputs.Length; i++)
            {
                // Storing into the caller's array lets DisplayFsgDIData read the use codes
                // afterwards.
                inputs[i].di_use = rdr.ReadByte();
                inputs[i].profiles_assigned = rdr.ReadByte();
                inputs[i].action = rdr.ReadByte();
                // For i = 2 the rows are 9, 10 and 11, below the "DI 3:" heading at row 8 in
                // diItems.
                valueRange[4 * i + 1, 0].set_Value(Type.Missing, GetDIName(inputs[i].di_use));
                valueRange[4 * i + 2, 0].set_Value(Type.Missing, SetProfilesAssignedValue(inputs[i].profiles_assigned));
                valueRange[4 * i + 3, 0].set_Value(Type.Missing, inputs[i].action);
            }
            return EndGroup(rangeVar, items.Length);
        }

        /// <summary>
        /// Maps a stored use code to its display name. Any code without a case shows as "Error".
        /// </summary>
        private string GetDIName(byte DIName)
        {
            // The byte is cast to Constants, so each case compares against that enum's value for
            // the name.
            switch ((Constants)DIName)
            {
                case Constants.DI_UNUSED:
                    return "Unused";
                case Constants.BURNER_CONTROL:
                    return "Burner Control";
                case Constants.SETPT_2_SEL:
                    return "Setpt2 Select";
                case Constants.LOWFIRE_HOLD:
                    return "Low Fire Hold";
                case Constants.ALARM_RESET:
                    return "Alarm Reset";
                case Constants.MANUAL_MODULATE:
                    return "Manual Modulate";
                case Constants.O2_TRIM_ENABLE:
                    return "O2 Trim Disable";
                case Constants.FORCED_SETBACK:
                    return "Forced Setback";
                case Constants.SETBACK_OVERIDE:
                    return "Setback Overide";
                case Constants.SEQUENCING:
                    return "Sequencing";
                case Constants.SEQUENCING_OFF:
                    return "Sequencing Off";
                case Constants.TRACK_ON:
                    return "Track On";
                case Constants.DI_LOCKOUT:
                    return "Lockout";
                case Constants.GAS_VALVE_PROVING_NO:
                    return "GVP Normally Open";
                case Constants.GAS_VALVE_PROVING_NC:
                    return "GVP Normally Closed";
                case Constants.GENERIC:
                    return "Generic";
                case Constants.PURGE_HOLD:
                    return "Purge Hold";
                case Constants.FUEL_VALVE_END:
                    return "FVES/POC";
                case Constants.RUN_CHECK:
                    return "Run/Check";
                case Constants.AIRFLOW_NORM_CLOSED:
                    return "Airflow Normally Closed";
                case Constants.AIRFLOW_NORM_OPEN:
                    return "Airflow Normally Open";
                default:
                    return "Error";
            }
        }

        /// <summary>
        /// Takes an int; the state byte widens to it, and any value without a case returns "Error".
        /// </summary>
        private string GetGenericState(int state)
        {
            switch ((Constants)state)
            {
                case Constants.DI_ST_ALL:
                    return "All";
                case Constants.DI_ST_AFTER_PRE_PURGE:
                    return "After Prepurge";
                case Constants.DI_ST_HF_PURGE_ONLY:
                    return "HF Purge Only";
                case Constants.DI_ST_AFTER_HF_PURGE:
                    return "After HF Purge";
                case Constants.DI_ST_AFTER_LF_PURGE:
                    return "After LF Purge";
                case Constants.DI_ST_PTFI_MTFI_ONLY:
                    return "PTFI-MTFI";
                default:
                    return "Error";
            }
        }

        /// <summary>
        /// Turns a generic action code into the text shown in the Goto row; values without a case
        /// return "Error".
        /// </summary>
        private string GetGenericAction(int action)
        {
            switch ((Constants)action)
            {
                case Constants.DI_GO_TO_LOCKOUT:
                    return "Lockout";
                case Constants.DI_GO_TO_STANDBY_1S:
                    return "Standby 1s";
                case Constants.DI_GO_TO_STANDBY_3S:
                    return "Standby 3s";
                case Constants.DI_GO_TO_ALARM:
                    return "Alarm";
                default:
                    return "Error";
            }
        }
    }
}
