/*
 * Shows the site code under a "Passcode Setup" heading, then auto-formats from the heading cell;
 * unlike the other display methods, it returns nothing.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class PCodeData : DataOnExcel
    {
        public object[] pcode_items = { "Site Code" };

        public void DisplayPCodeData(BinaryReader rdr, Range rangeVar)
        {
            Range headingRange = rangeVar;

            rangeVar = DisplayHeadersAndNames(rangeVar, "Passcode Setup", pcode_items);
            rangeVar.set_Value(Missing.Value, rdr.ReadUInt16());
            // Skips the two bytes after the site code, so four bytes are consumed in all.
            rdr.ReadBytes(2);

            // Auto-format the ints.
            AutoFormatRange(headingRange, 5, 2);
        }
    }
}
