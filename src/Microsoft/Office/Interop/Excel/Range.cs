/*
 * Describes Excel's Range object as an IDispatch COM interface. Each member is invoked by its
 * dispatch id, VARIANT values travel as object, and linked objects such as Borders, Font, Interior
 * and other ranges come back as interfaces. The ZenraZo classes write every cell through set_Value
 * and move between cells through the Offset indexer.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// AutoFit returns a VARIANT rather than void, so its result comes back as an object.
        /// </summary>
        [DispId(0xed), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();
        Microsoft.Office.Interop.Excel.Borders Borders { [DispId(0x1b3), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Microsoft.Office.Interop.Excel.Font Font { [DispId(0x92), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        object IndentLevel { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0xc9)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0xc9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        Microsoft.Office.Interop.Excel.Interior Interior { [DispId(0x81), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Microsoft.Office.Interop.Excel.Range Next { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x1f6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The indexer maps to Excel's Offset: range[2, 0] gives the cell two rows down in the same
        /// column, which is how values are placed under a group's first value cell.
        /// </summary>
        [IndexerName("Offset")]
        Microsoft.Office.Interop.Excel.Range this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowOffset, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnOffset] { [DispId(0xfe), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Microsoft.Office.Interop.Excel.Range Previous { [DispId(0x1f7), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// get_Value and set_Value share one dispatch id because they are the two accessors of
        /// Value, which takes an optional data-type argument; passing Type.Missing or Missing.Value
        /// marks that argument as omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), SpecialName, DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType);
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x100), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Range get_Resize([In, Optional, MarshalAs(UnmanagedType.Struct)] object RowSize, [MarshalAs(UnmanagedType.Struct), Optional, In] object ColumnSize);
        int Row { [DispId(0x101), MethodImpl(MethodImplOptions.PreserveSig)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(6), SpecialName]
        void set_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType, [In, MarshalAs(UnmanagedType.Struct), Optional] object value);
    }
}
