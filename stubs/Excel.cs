// Stand-in for Microsoft Excel, a COM server that no machine here has. It is not Excel: it
// implements the Excel interfaces declared in src/Microsoft/Office/Interop/Excel in the plainest
// way. Workbooks hold sheets, sheets hold cell values by row and column, formatting is kept as
// plain properties, and SaveAs writes the workbook as plain text, whatever the file format:
// for each sheet its name on a line, then one line per row up to the last row with a value, the
// cells from column A to the row's last value joined by tabs, then one empty line.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    public class ApplicationClass : Application
    {
        private readonly WorkbooksClass workbooks = new WorkbooksClass();

        public Workbooks Workbooks { get { return workbooks; } }

        /// <summary>
        /// Stored only: nothing in this stub reads it, so SaveAs overwrites an existing file either
        /// way.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;

        /// <summary>
        /// Only forgets the open workbooks; Excel's Quit closes Excel itself.
        /// </summary>
        public void Quit()
        {
            workbooks.List.Clear();
        }
    }

    public class WorkbooksClass : Workbooks
    {
        internal readonly List<WorkbookClass> List = new List<WorkbookClass>();

        public Workbook Add(object Template)
        {
            WorkbookClass workbook = new WorkbookClass(this);
            List.Add(workbook);
            return workbook;
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public class WorkbookClass : Workbook
    {
        private readonly WorkbooksClass owner;
        private readonly SheetsClass sheets;
        internal int SheetsMade;

        internal WorkbookClass(WorkbooksClass owner)
        {
            this.owner = owner;
            sheets = new SheetsClass(this);
            // A new workbook here always has one sheet, and Add ignores Template; in Excel the
            // count comes from its SheetsInNewWorkbook setting.
            sheets.List.Add(new WorksheetClass(this));
        }

        public Sheets Worksheets { get { return sheets; } }

        internal List<WorksheetClass> SheetList { get { return sheets.List; } }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges && Filename is string)
            {
                SaveAs(Filename, null, null, null, null, null, XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
            }
            owner.List.Remove(this);
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            StringBuilder text = new StringBuilder();
            foreach (WorksheetClass sheet in sheets.List)
            {
                text.Append(sheet.Name).Append('\n');
                int lastRow = sheet.Cells.Count == 0 ? 0 : sheet.Cells.Keys.Max(cell => cell.Key);
                for (int row = 1; row <= lastRow; row++)
                {
                    int lastColumn = sheet.Cells.Keys.Where(cell => cell.Key == row).Select(cell => cell.Value).DefaultIfEmpty(0).Max();
                    for (int column = 1; column <= lastColumn; column++)
                    {
                        object value = sheet.GetValue(row, column);
                        text.Append(column > 1 ? "\t" : "").Append(value == null ? "" : value.ToString());
                    }
                    text.Append('\n');
                }
                text.Append('\n');
            }
            File.WriteAllText((string)Filename, text.ToString());
        }
    }

    public class SheetsClass : Sheets
    {
        private readonly WorkbookClass workbook;
        internal readonly List<WorksheetClass> List = new List<WorksheetClass>();

        internal SheetsClass(WorkbookClass workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>
        /// The new sheet goes before Before or after After; with neither, before the first sheet.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            WorksheetClass sheet = new WorksheetClass(workbook);
            if (After is WorksheetClass)
            {
                List.Insert(List.IndexOf((WorksheetClass)After) + 1, sheet);
            }
            else
            {
                // With neither argument, Excel inserts before the active sheet rather than the
                // first one, and it adds Count sheets where this stub always adds one.
                List.Insert(Before is WorksheetClass ? List.IndexOf((WorksheetClass)Before) : 0, sheet);
            }
            return sheet;
        }

        public void FillAcrossSheets(Range Range, XlFillWith Type = XlFillWith.xlFillWithAll)
        {
            foreach (RangeClass cell in Range)
            {
                foreach (WorksheetClass sheet in List)
                {
                    if (Type != XlFillWith.xlFillWithFormats)
                    {
                        sheet.SetValue(cell.Row, cell.Column, cell.get_Value(null));
                    }
                    if (Type != XlFillWith.xlFillWithContents)
                    {
                        sheet.Formats[cell.Address] = cell.Format;
                    }
                }
            }
        }

        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                // A name that no sheet has makes First throw InvalidOperationException here, where
                // Excel raises a COMException.
                return name == null ? List[Convert.ToInt32(Index) - 1] : List.First(sheet => string.Equals(sheet.Name, name, StringComparison.OrdinalIgnoreCase));
            }
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public class WorksheetClass : _Worksheet
    {
        private const int MaxRows = 1048576, MaxColumns = 16384;
        private readonly WorkbookClass workbook;
        private string name;
        internal readonly Dictionary<KeyValuePair<int, int>, object> Cells = new Dictionary<KeyValuePair<int, int>, object>();
        internal readonly Dictionary<string, RangeFormat> Formats = new Dictionary<string, RangeFormat>();

        internal WorksheetClass(WorkbookClass workbook)
        {
            this.workbook = workbook;
            name = "Sheet" + ++workbook.SheetsMade;
        }

        public string Name
        {
            get { return name; }
            set
            {
                // Only duplicate names are refused; Excel also rejects empty names, names over 31
                // characters and the characters : \ / ? * [ ].
                if (workbook.SheetList.Any(sheet => sheet != this && string.Equals(sheet.name, value, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new COMException("That name is already taken. Try a different one.");
                }
                name = value;
            }
        }

        public Range Columns { get { return new RangeClass(this, 1, 1, MaxRows, MaxColumns); } }

        /// <summary>
        /// Cell1 and Cell2 are addresses such as "B3" or "A1:C4", or ranges of this sheet; the
        /// result spans both.
        /// </summary>
        public Range this[object Cell1, object Cell2]
        {
            get
            {
                RangeClass first = ToRange(Cell1);
                RangeClass last = Cell2 is string || Cell2 is RangeClass ? ToRange(Cell2) : first;
                int lastRow = Math.Max(first.Row + first.Rows, last.Row + last.Rows);
                int lastColumn = Math.Max(first.Column + first.Columns, last.Column + last.Columns);
                int row = Math.Min(first.Row, last.Row), column = Math.Min(first.Column, last.Column);
                return new RangeClass(this, row, column, lastRow - row, lastColumn - column);
            }
        }

        private RangeClass ToRange(object cell)
        {
            string address = cell as string;
            if (address == null)
            {
                return (RangeClass)cell;
            }
            string[] corners = address.Replace("$", "").ToUpperInvariant().Split(':');
            int column = 0, row = 0, i = 0;
            for (; i < corners[0].Length && char.IsLetter(corners[0][i]); i++)
            {
                column = column * 26 + corners[0][i] - 'A' + 1;
            }
            // Only A1-style cell references are read; Excel also accepts defined names and
            // whole-row or whole-column references such as A:A, and it rejects cells beyond column
            // XFD or row 1048576, which this stub does not check.
            if (column == 0 || !int.TryParse(corners[0].Substring(i), out row) || row < 1)
            {
                throw new COMException("Exception from HRESULT: 0x800A03EC");
            }
            RangeClass range = new RangeClass(this, row, column, 1, 1);
            return corners.Length == 1 ? range : (RangeClass)this[range, corners[1]];
        }

        internal object GetValue(int row, int column)
        {
            object value;
            Cells.TryGetValue(new KeyValuePair<int, int>(row, column), out value);
            return value;
        }

        internal void SetValue(int row, int column, object value)
        {
            if (value == null)
            {
                Cells.Remove(new KeyValuePair<int, int>(row, column));
            }
            else
            {
                Cells[new KeyValuePair<int, int>(row, column)] = value;
            }
        }
    }

    /// <summary>
    /// Formatting of one block of cells, kept by the sheet under the block's address.
    /// </summary>
    public class RangeFormat
    {
        public readonly FontClass Font = new FontClass();
        public readonly InteriorClass Interior = new InteriorClass();
        public readonly BordersClass Borders = new BordersClass();
        public object IndentLevel;
        public bool ColumnsFitted;
    }

    public class RangeClass : Range
    {
        private readonly WorksheetClass sheet;

        internal RangeClass(WorksheetClass sheet, int row, int column, int rows, int columns)
        {
            if (row < 1 || column < 1)
            {
                throw new COMException("Exception from HRESULT: 0x800A03EC");
            }
            this.sheet = sheet;
            Row = row;
            Column = column;
            Rows = rows;
            Columns = columns;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public int Rows { get; private set; }
        public int Columns { get; private set; }

        internal string Address { get { return Row + "," + Column + ":" + Rows + "," + Columns; } }

        internal RangeFormat Format
        {
            get
            {
                RangeFormat format;
                if (!sheet.Formats.TryGetValue(Address, out format))
                {
                    format = sheet.Formats[Address] = new RangeFormat();
                }
                return format;
            }
        }

        public object AutoFit()
        {
            // Only sets a flag; Excel changes the column widths to fit their contents.
            Format.ColumnsFitted = true;
            return true;
        }

        public Borders Borders { get { return Format.Borders; } }
        public Font Font { get { return Format.Font; } }
        public object IndentLevel { get { return Format.IndentLevel; } set { Format.IndentLevel = value; } }
        public Interior Interior { get { return Format.Interior; } }
        public Range Next { get { return new RangeClass(sheet, Row, Column + 1, 1, 1); } }
        public Range Previous { get { return new RangeClass(sheet, Row, Column - 1, 1, 1); } }

        /// <summary>
        /// Offset: the block of the same size RowOffset rows down and ColumnOffset columns right.
        /// </summary>
        public Range this[object RowOffset, object ColumnOffset]
        {
            get { return new RangeClass(sheet, Row + Count(RowOffset, 0), Column + Count(ColumnOffset, 0), Rows, Columns); }
        }

        public Range get_Resize(object RowSize, object ColumnSize)
        {
            return new RangeClass(sheet, Row, Column, Count(RowSize, Rows), Count(ColumnSize, Columns));
        }

        /// <summary>
        /// One cell gives its value; a block gives an array of its values, indexed from 1.
        /// </summary>
        public object get_Value(object RangeValueDataType)
        {
            if (Rows == 1 && Columns == 1)
            {
                return sheet.GetValue(Row, Column);
            }
            Array values = Array.CreateInstance(typeof(object), new[] { Rows, Columns }, new[] { 1, 1 });
            foreach (RangeClass cell in this)
            {
                values.SetValue(cell.get_Value(null), cell.Row - Row + 1, cell.Column - Column + 1);
            }
            return values;
        }

        /// <summary>
        /// Every cell gets the same value, so an array is stored whole in each cell; Excel spreads
        /// a two-dimensional array over the block's cells.
        /// </summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            foreach (RangeClass cell in this)
            {
                sheet.SetValue(cell.Row, cell.Column, value);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int row = Row; row < Row + Rows; row++)
            {
                for (int column = Column; column < Column + Columns; column++)
                {
                    yield return new RangeClass(sheet, row, column, 1, 1);
                }
            }
        }

        private static int Count(object value, int missing)
        {
            return value == null || value is System.Reflection.Missing ? missing : Convert.ToInt32(value);
        }
    }

    public class FontClass : Font
    {
        public object Bold { get; set; }
        public object Size { get; set; }
    }

    public class InteriorClass : Interior
    {
        public object Color { get; set; }
    }

    /// <summary>
    /// The four edges of a block; LineStyle sets them all, and reads theirs while they agree.
    /// </summary>
    public class BordersClass : Borders
    {
        private readonly object[] edges = new object[4];

        public object LineStyle
        {
            get { return edges.All(edge => Equals(edge, edges[0])) ? edges[0] : null; }
            set { for (int i = 0; i < edges.Length; i++) edges[i] = value; }
        }

        public IEnumerator GetEnumerator()
        {
            return edges.GetEnumerator();
        }
    }
}
