/*
 * Describes Excel's Interior object, reached through Range.Interior, as an IDispatch COM interface
 * exposing only the fill Color, passed as a VARIANT in object form.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("00020870-0000-0000-C000-000000000046")]
    public interface Interior
    {
        object Color { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x63)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x63)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
