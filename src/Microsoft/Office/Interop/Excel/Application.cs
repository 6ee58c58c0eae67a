namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Local COM declaration of Excel's Application interface. new Application() creates its
    /// CoClass, so the program reaches Excel only through the members declared here.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        Microsoft.Office.Interop.Excel.Workbooks Workbooks { [DispId(0x23c)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// While false, Excel asks nothing, for example before it overwrites a file on SaveAs.
        /// </summary>
        bool DisplayAlerts { [DispId(0x157)] get; [DispId(0x157)] [param: In] set; }
        [DispId(0x12e)]
        void Quit();
    }
}
