/*
 * Lists the fill modes that FillAcrossSheets accepts; xlFillWithAll is that method's default
 * argument.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFillWith")]
    public enum XlFillWith
    {
        xlFillWithAll = -4104,
        xlFillWithContents = 2,
        xlFillWithFormats = -4122
    }
}
