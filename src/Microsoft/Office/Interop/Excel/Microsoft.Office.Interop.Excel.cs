/*
 * Declares small COM interface views of Excel's workbook and worksheet objects, so managed code
 * can close or save a workbook, reach its sheets, rename a worksheet and get its columns or a cell
 * range. TypeIdentifier with ComImport and the GUIDs makes each interface type-equivalent to the
 * Excel type-library interface with the same GUID, so Excel objects obtained elsewhere can be cast
 * to them. Object parameters marshal as VARIANTs, and C# callers may omit the optional ones.
 */
namespace Microsoft.Office.Interop.Excel {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000208DA-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _Workbook {
        
        /// <summary>
        /// LCIDConversion(3) makes the runtime pass the current locale ID as the fourth unmanaged
        /// argument, after the three VARIANTs, so callers never supply it.
        /// </summary>
        [DispId(277)]
        [LCIDConversion(3)]
        void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
        
        Microsoft.Office.Interop.Excel.Sheets Worksheets {
            [DispId(494)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The locale ID is appended as the thirteenth unmanaged argument. AccessMode is the only
        /// strongly typed argument and defaults to xlNoChange when omitted.
        /// </summary>
        [DispId(1925)]
        [LCIDConversion(12)]
        void SaveAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local);
    }
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000208D8-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _Worksheet {
        
        /// <summary>
        /// Getter and setter share DispId 110 and carry the name as a BSTR.
        /// </summary>
        string Name {
            [DispId(110)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(110)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        Microsoft.Office.Interop.Excel.Range Columns {
            [DispId(241)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Exposed to COM as the Range property. C# callers index it, for example sheet["A1", "C3"]
        /// for a block, and may omit Cell2.
        /// </summary>
        [IndexerName("Range")]
        Microsoft.Office.Interop.Excel.Range this[[In, MarshalAs(UnmanagedType.Struct)] object Cell1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Cell2] {
            [DispId(197)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
