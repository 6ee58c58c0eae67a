namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Local declaration of Excel's Workbook, which Workbooks.Add returns. It shares the GUID of
    /// _Workbook, whose members it carries.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface Workbook : Microsoft.Office.Interop.Excel._Workbook
    {
    }
}
