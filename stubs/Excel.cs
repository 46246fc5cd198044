// Stand-in for the Excel interop types that Form1.cs calls (Microsoft.Office.Interop.Excel is not
// served here, and Excel cannot run here). It holds only those members and hands the workbook on
// to ClosedXML, so that SaveAs writes a real .xlsx file.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public enum XlHAlign { xlHAlignLeft = -4131 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Setting Visible does nothing in this stub, unlike Excel, where it shows or hides the
        /// application window.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook book = new XLWorkbook();

        public Workbook()
        {
            this.book.AddWorksheet("Sheet1");
        }

        public Sheets Worksheets => new Sheets(this.book);

        /// <summary>
        /// Every argument except Filename is ignored here, unlike Excel, which applies the given
        /// format, passwords and options.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            this.book.SaveAs((string)Filename);
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;

        public Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        public object this[int index] => new Worksheet(this.book.Worksheet(index));
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        public Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public Cells Cells => new Cells(this.sheet);

        public Columns Columns => new Columns(this.sheet);
    }

    public class Cells
    {
        private readonly IXLWorksheet sheet;

        public Cells(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public dynamic this[int row, int column]
        {
            get { return new Range(this.sheet.Cell(row, column).AsRange()); }
            set { this.sheet.Cell(row, column).Value = value; }
        }
    }

    public class Columns
    {
        private readonly IXLWorksheet sheet;

        public Columns(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public dynamic this[int column] => new Range(this.sheet.Column(column));
    }

    public class Range
    {
        private readonly IXLRangeBase range;

        public Range(IXLRangeBase range)
        {
            this.range = range;
        }

        public double ColumnWidth
        {
            // This setter throws unless the range is a whole column, unlike Excel, which sets the
            // width of the columns of any range.
            set { ((IXLColumn)this.range).Width = value; }
        }

        public XlHAlign HorizontalAlignment
        {
            set
            {
                this.range.Style.Alignment.Horizontal = value == XlHAlign.xlHAlignLeft
                    ? XLAlignmentHorizontalValues.Left : XLAlignmentHorizontalValues.General;
            }
        }

        public Range EntireRow => new Range(this.range.Worksheet.Row(this.range.RangeAddress.FirstAddress.RowNumber));

        public Font Font => new Font(this.range.Style.Font);
    }

    public class Font
    {
        private readonly IXLFont font;

        public Font(IXLFont font)
        {
            this.font = font;
        }

        public bool Bold
        {
            set { this.font.Bold = value; }
        }
    }
}
