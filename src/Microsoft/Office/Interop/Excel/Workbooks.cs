/*
 * Describes Excel's Workbooks collection as an enumerable COM interface whose one member, Add,
 * creates a workbook from an optional template passed as a VARIANT.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        [DispId(0xb5), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
    }
}
