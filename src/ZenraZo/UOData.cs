/*
 * Shows three user outputs, each a heading row followed by use, assignment, on-state and off-state
 * rows, reading four bytes per output.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class UOData : DataOnExcel
    {
        public object[] uoDataItems = {"USER OUTPUT 1:", "Use", "Assignment", "On State", "Off State",
                                                  "USER OUTPUT 2:", "Use", "Assignment", "On State", "Off State",
                                                  "USER OUTPUT 3:", "Use", "Assignment", "On State", "Off State"};

        public Range DisplayUOData(BinaryReader rdr, Range rangeVar)
        {
            Range valueRange = DisplayHeadersAndNames(rangeVar, "User Outputs", uoDataItems);
            // i steps by five to each output's heading; for i = 5 the heading is "USER OUTPUT 2:"
            // at row 5, and its values go in rows 6 to 9.
            for (int i = 0; i < uoDataItems.Length; i += 5)
            {
                valueRange[i + 1, 0].set_Value(Type.Missing, rdr.ReadByte());
                valueRange[i + 2, 0].set_Value(Type.Missing, SetProfilesAssignedValue(rdr.ReadByte()));
                valueRange[i + 3, 0].set_Value(Type.Missing, rdr.ReadByte());
                valueRange[i + 4, 0].set_Value(Type.Missing, rdr.ReadByte());
            }
            return EndGroup(rangeVar, uoDataItems.Length);
        }
    }
}
