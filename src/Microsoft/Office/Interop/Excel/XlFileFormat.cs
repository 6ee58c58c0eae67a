using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The format that _Workbook.SaveAs writes; xlExcel5 is the .xls format. The value must match
    /// Excel's own constant.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFileFormat")]
    public enum XlFileFormat
    {
        xlExcel5 = 39
    }
}
