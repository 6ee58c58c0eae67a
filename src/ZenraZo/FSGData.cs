/*
 * Shows two settings groups through DisplayByteValues: twelve items under "Flame Safeguard" and
 * four under "Gas Valve Proving". The two methods do not depend on each other, and each returns
 * the range that DisplayByteValues gives back.
 */
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class FSGData : DataOnExcel
    {
        public object[] fsgDataItems = {"Prove P Open", "Post Purge Time", "Recycle", "PTFI Time",
                                      "MTFI Time", "Pilot", "FFRT", "Profile Select", "Prove Airflow",
                                      "Fast Gas Valve", "Fast Oil Valve", "Purge Time"};

        public Range DisplayFSGData(BinaryReader rdr, Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Flame Safeguard", fsgDataItems);
        }

        public object[] fsgValveProvingItems = {"Test Time 1", "Test Time 2", "Test Method", "Test At"};

        public Range DisplayValveProvingData(BinaryReader rdr, Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Gas Valve Proving", fsgValveProvingItems);
        }
    }
}
