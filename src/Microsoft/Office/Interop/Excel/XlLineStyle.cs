using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Line styles for Borders.LineStyle. The value must match Excel's own constant.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlLineStyle")]
    public enum XlLineStyle
    {
        xlContinuous = 1
    }
}
