/*
 * Describes Excel's Sheets collection as an enumerable COM interface with Add, FillAcrossSheets
 * and an indexer that returns sheets as untyped IDispatch objects.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// LCIDConversion inserts the locale id into the unmanaged call after the four declared
        /// arguments of Add; on FillAcrossSheets it goes after Range and Type.
        /// </summary>
        [DispId(0xb5), LCIDConversion(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
        /// <summary>
        /// A caller that omits Type fills with xlFillWithAll.
        /// </summary>
        [DispId(0x1d5), LCIDConversion(2)]
        void FillAcrossSheets([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range Range, [In] Microsoft.Office.Interop.Excel.XlFillWith Type = Microsoft.Office.Interop.Excel.XlFillWith.xlFillWithAll);
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(170)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
