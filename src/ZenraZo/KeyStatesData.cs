/*
 * Shows five key-state values, the manual modulation rate first, under a "Key States" heading
 * through DisplayByteValues, and returns the range it gives back.
 */
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class KeyStatesData : DataOnExcel
    {
        public object[] keyStatesItems = {"Manual Modulation Rate", "Burner On Key State", "Lead Lag Key State",
                                              "Low Fire Key State", "Auto Man Key State"};

        public Range DisplayKeyStatesData(BinaryReader rdr, Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Key States", keyStatesItems);
        }
    }
}
