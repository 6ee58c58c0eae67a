/*
 * Shows three analog output values under an "Analog Outputs" heading through the shared
 * DisplayByteValues and returns the range it gives back.
 */
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class AnalogOutData : DataOnExcel
    {
        public object[] analogOutItems = {"Analog 0 Out", "VFD 1 Out", "VFD 2 Out"};

        public Range DisplayAnalogOutData(BinaryReader rdr, Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Analog Outputs", analogOutItems);
        }
    }
}
