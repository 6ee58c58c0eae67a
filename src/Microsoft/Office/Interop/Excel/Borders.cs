/*
 * Describes Excel's Borders collection as an enumerable COM interface reached through IDispatch,
 * exposing only the line style of the borders.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, DefaultMember("_Default"), Guid("00020855-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Borders : System.Collections.IEnumerable
    {
        /// <summary>
        /// Values cross as VARIANTs, so the property is read and written as object in both
        /// directions.
        /// </summary>
        object LineStyle { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x77)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x77)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
