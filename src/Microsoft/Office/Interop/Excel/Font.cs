/*
 * Describes Excel's Font object as an IDispatch COM interface with only its bold and size
 * settings; Range.Font hands out instances of it.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0002084D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Font
    {
        /// <summary>
        /// Bold is a VARIANT rather than a bool, so reading it gives an object that the caller must
        /// cast.
        /// </summary>
        object Bold { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x60)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x60)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Size { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x68)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x68)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
