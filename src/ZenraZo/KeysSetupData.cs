/*
 * Shows the setup values of four keys under a "Keys Setup" heading through DisplayByteValues and
 * returns the range it gives back.
 */
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class KeysSetupData : DataOnExcel
    {
        public object[] keysSetupItems = {"Burner On Key", "Auto Man Key", "Low Fire Key", "Lead Lag Key"};

        public Range DisplayKeysSetupData(BinaryReader rdr, Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Keys Setup", keysSetupItems);
        }
    }
}
