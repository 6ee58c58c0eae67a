/*
 * Shows the baud rate and unit address under a "Communications" heading through DisplayByteValues
 * and returns the range it gives back.
 */
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class CommData : DataOnExcel
    {
        public object[] commItems = {"Baud Rate", "Unit Address"};

        public Range DisplayCommData(BinaryReader rdr, Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Communications", commItems);
        }
    }
}
