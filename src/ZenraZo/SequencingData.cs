/*
 * Shows the sequencing settings under one heading, choosing by file revision between an 11-label
 * layout with three slaves and a 15-label layout with five.
 */
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo
{
    public class SequencingData : DataOnExcel
    {
        public object[] oldSequencingItems = {"Master Select", "Slaves Available", "1st Slave On",
                                                            "2nd Slave On", "3rd Slave On", "Slave On Rate",
                                                            "Slave Off Rate", "Slave 1 On Delay", "Slave 2 On Delay",
                                                            "Slave 3 On Delay", "Slave Off Delay"};

        /// <summary>
        /// Adds rows for the 4th and 5th slave on and their on delays, keeping the same relative
        /// order as the older array.
        /// </summary>
        public object[] sequencingItems = {"Master Select", "Slaves Available", "1st Slave On",
                                                     "2nd Slave On", "3rd Slave On", "4th Slave On", "5th Slave On",
                                                     "Slave On Rate", "Slave Off Rate", "Slave 1 On Delay", "Slave 2 On Delay",
                                                     "Slave 3 On Delay", "Slave 4 On Delay", "Slave 5 On Delay",
                                                     "Slave Off Delay"};

        /// <summary>
        /// Files of revision 0 and 1 have the three-slave layout, later ones the five-slave one.
        /// </summary>
        public Range DisplaySequencingData(BinaryReader rdr, Range rangeVar, uint fileRev)
        {
            // For fileRev 2 the 15 labels in sequencingItems are passed; for fileRev 1, the 11
            // labels in oldSequencingItems.
            return DisplayByteValues(rdr, rangeVar, "Sequencing", fileRev < 2 ? oldSequencingItems : sequencingItems);
        }
    }
}
