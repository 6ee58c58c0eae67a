/*
 * Shows profile settings in two forms. DisplayProfileSetupData writes a summary group for all
 * profiles, choosing its labels by file revision and reading one name byte plus one byte per
 * modulation row for each profile. DisplayProfileData lays out a single profile as a table of
 * actuator positions at each commissioning point and, unlike the summary, does not advance the
 * range. Both turn profile codes into short names through GetProfileName.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class ProfileSetupData : DataOnExcel
    {
        public object[] profileSetupItems = { "PROFILE 1:", "Profile Name", "Max Modulation",
                                                 "PROFILE 2:", "Profile Name", "Max Modulation",
                                                 "PROFILE 3:", "Profile Name", "Max Modulation",
                                                 "PROFILE 4:", "Profile Name", "Max Modulation"};

        public object[] profileSetupItemsUpdated = { "PROFILE 1:", "Profile Name", "Max Modulation", "Min Modulation",
                                                         "PROFILE 2:", "Profile Name", "Max Modulation", "Min Modulation",
                                                         "PROFILE 3:", "Profile Name", "Max Modulation", "Min Modulation",
                                                         "PROFILE 4:", "Profile Name", "Max Modulation", "Min Modulation"};

        /// <summary>
        /// Files of revision 0 and 1 have no Min Modulation; later ones have it for each profile.
        /// </summary>
        public Range DisplayProfileSetupData(BinaryReader rdr, Range rangeVar, uint fileRev)
        {
            object[] items = fileRev < 2 ? profileSetupItems : profileSetupItemsUpdated;
            // Both arrays list four profiles, so this gives 3 or 4 rows per profile only when
            // MAX_PROFILES is 4.
            int rowsPerProfile = items.Length / (int)Constants.MAX_PROFILES;
            Range valueRange = DisplayHeadersAndNames(rangeVar, "Profile Setup", items);
            // each profile is a heading row, then its name and modulation rows
            for (int i = 0; i < items.Length; i += rowsPerProfile)
            {
                // i is the profile's heading row; for the newer layout and i = 4, the name goes in
                // row 5, and Max and Min Modulation go in rows 6 and 7.
                valueRange[i + 1, 0].set_Value(Type.Missing, GetProfileName(rdr.ReadByte()));
                // Fills the rows after the name, reading one byte each: one row for older files,
                // two for newer ones.
                for (int j = i + 2; j < i + rowsPerProfile; j++)
                {
                    valueRange[j, 0].set_Value(Type.Missing, rdr.ReadByte());
                }
            }
            return EndGroup(rangeVar, items.Length);
        }

        /// <summary>
        /// Shows one profile record from rangeVar's cell: the name, a row of actuator names, then
        /// one row per commissioning point with its number and the actuators' positions.
        /// </summary>
        public void DisplayProfileData(BinaryReader rdr, Range rangeVar, ServoData servoData)
        {
            // Row 0 holds the label and, one column to the right, the profile name; row 1 holds
            // actuator names from column 1 on.
            rangeVar.set_Value(Type.Missing, profileSetupItems[1]); //"Profile Name"
            rangeVar[0, 1].set_Value(Type.Missing, GetProfileName(rdr.ReadByte()));
            for (int i = 1; i <= (int)Constants.MAX_ACTUATORS_IN_A_PROFILE; i++)
            {
                rangeVar[1, i].set_Value(Type.Missing, servoData.GetServoName(rdr.ReadByte()));
            }
            // Point rows start at row 2, so point 1 sits on row 2 with its number in column 0 and
            // each actuator's two-byte position in the column under that actuator's name.
            for (int point = 1; point <= (int)Constants.MAX_COMMISSIONING_POINTS; point++)
            {
                rangeVar[point + 1, 0].set_Value(Type.Missing, point);
                for (int i = 1; i <= (int)Constants.MAX_ACTUATORS_IN_A_PROFILE; i++)
                {
                    // The reader must hold the positions point by point, with each point listing
                    // all its actuators in order.
                    rangeVar[point + 1, i].set_Value(Type.Missing, rdr.ReadUInt16());
                }
            }
        }

        /// <summary>
        /// Codes with no case return "Error" instead of throwing.
        /// </summary>
        private string GetProfileName(byte name)
        {
            switch ((Constants)name)
            {
                case Constants.PROFILE_NONE:
                    return "None";
                case Constants.GAS_PROFILE:
                    return "Gas";
                case Constants.WAS_PROFILE:
                    return "Was";
                case Constants.FUE_PROFILE:
                    return "Fue";
                case Constants.COG_PROFILE:
                    return "Cog";
                case Constants.SOL_PROFILE:
                    return "Sol";
                case Constants.OIL_PROFILE:
                    return "Oil";
                case Constants.HVY_PROFILE:
                    return "Hvy";
                case Constants.GAS1_PROFILE:
                    return "Gas1";
                case Constants.GAS2_PROFILE:
                    return "Gas2";
                case Constants.OIL1_PROFILE:
                    return "Oil1";
                case Constants.OIL2_PROFILE:
                    return "Oil2";
                default:
                    return "Error";
            }
        }
    }
}
