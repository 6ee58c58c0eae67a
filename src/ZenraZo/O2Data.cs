/*
 * Reads the O2 trim settings, one byte for each of the 52 labels, and writes them under an "O2
 * Trim" heading. Each value goes to the row that matches its label's index. The assignment byte
 * goes through SetProfilesAssignedValue, the four fuel-type bytes go through GetFuelType, and the
 * rest are shown as raw numbers.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class O2Data : DataOnExcel
    {
        /// <summary>
        /// Positions matter: index 1 is Assignment and 11 to 14 are the fuel types, which
        /// DisplayO2Data tests by number, so moving a label means updating those checks too.
        /// </summary>
        public object[] o2SetupItems = {"O2 Operation", "Assignment", "Heat Loss", "Turndown Ratio", "Trim Type",
                                            "Transport Delay", "Trim Limit Ratio", "Trim Limit", "O2 Fault Alarm",
                                            "O2 Level Alarm", "Flue Temp Alarm",
                                            "Fuel Type(1)", "Fuel Type(2)", "Fuel Type(3)", "Fuel Type(4)",
                                            "Trim Limit(1)", "Trim Limit(2)", "Trim Limit(3)", "Trim Limit(4)",
                                            "Trim P-Gain(1)", "Trim P-Gain(2)", "Trim P-Gain(3)", "Trim P-Gain(4)",
                                            "Trim I-Gain(1)", "Trim I-Gain(2)", "Trim I-Gain(3)", "Trim I-Gain(4)",
                                            "O2 LO Alarm@LO(1)", "O2 LO Alarm@LO(2)", "O2 LO Alarm@LO(3)", "O2 LO Alarm@LO(4)",
                                            "O2 HI Alarm@LO(1)", "O2 HI Alarm@LO(2)", "O2 HI Alarm@LO(3)", "O2 HI Alarm@LO(4)",
                                            "O2 LO Alarm@HI(1)", "O2 LO Alarm@HI(2)", "O2 LO Alarm@HI(3)", "O2 LO Alarm@HI(4)",
                                            "O2 HI Alarm@HI(1)", "O2 HI Alarm@HI(2)", "O2 HI Alarm@HI(3)", "O2 HI Alarm@HI(4)",
                                            "Flue Temp LO(1)", "Flue Temp LO(2)", "Flue Temp LO(3)", "Flue Temp LO(4)",
                                            "Flue Temp HI(1)", "Flue Temp HI(2)", "Flue Temp HI(3)", "Flue Temp HI(4)", 
                                            "Flue Low Time"
        };

        public Range DisplayO2Data(BinaryReader rdr, Range rangeVar)
        {
            Range valueRange = DisplayHeadersAndNames(rangeVar, "O2 Trim", o2SetupItems);
            // There are no heading rows inside this group, so row i holds items[i] and exactly one
            // byte is read per label.
            for (int i = 0; i < o2SetupItems.Length; i++)
            {
                byte value = rdr.ReadByte();
                if (i == 1) //assignment
                {
                    valueRange[i, 0].set_Value(Type.Missing, SetProfilesAssignedValue(value));
                }
                else if (i >= 11 && i <= 14) //fuel type (1) to (4)
                {
                    // For example, i = 12 reads the byte for "Fuel Type(2)" and writes its name in
                    // row 12.
                    valueRange[i, 0].set_Value(Type.Missing, GetFuelType(value));
                }
                else
                {
                    valueRange[i, 0].set_Value(Type.Missing, value);
                }
            }
            return EndGroup(rangeVar, o2SetupItems.Length);
        }

        /// <summary>
        /// Maps a stored fuel type code to its name. Codes beyond the eighth case give "Error".
        /// </summary>
        private string GetFuelType(byte name)
        {
            // The byte is cast to Constants and matched by name, so the text shown depends on how
            // Constants numbers these fuel types.
            switch ((Constants)name)
            {
                case Constants.UNUSED_TYPE:
                    return "None";
                case Constants.NATURAL_GAS:
                    return "Natural Gas";
                case Constants.OIL2:
                    return "Oil #2";
                case Constants.OIL6:
                    return "Oil #6";
                case Constants.LPG:
                    return "LNG";
                case Constants.COKE:
                    return "Coke";
                case Constants.METHANE:
                    return "Methane";
                case Constants.PROPANE:
                    return "Propane";
                default:
                    return "Error";
            }
        }
    }
}
