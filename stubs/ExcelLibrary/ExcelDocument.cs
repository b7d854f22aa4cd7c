// Stands in for the ExcelLibrary.ExcelDocument writer that the School reports use to export a
// grid to an .xls file (the library is not served here). Only the members the code calls:
//   ExcelDocument: UserName, CodePage, ColumnWidth(col, width), WriteCell(row, col, value),
//                  Save(Stream), the indexer [row, col] (0-based) returning a cell;
//   cell:          Value, Font (System.Drawing.Font), ForeColor, Alignment, Format;
//   enums:         ExcelColor and Alignment with the names the code uses.
// Written from those callers; the file itself is written as a BIFF8 .xls through NPOI 2.7.2 HSSF.
// Cell styles and fonts are shared between cells with the same look (a BIFF8 workbook holds
// about 4,000 styles), the widths are taken as pixels, the user name becomes the document's
// author, and the code page is kept only: HSSF writes text as Unicode where it needs to.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace ExcelLibrary
{
    public enum ExcelColor
    {
        Blue,
        DarkBlue,
        DarkGreen,
        DarkRed
    }

    public enum Alignment
    {
        Center,
        CenterAlign,
        CenterCenter,
        CenterLeft,
        Centered,
        HorizontalCenter,
        HorizontalRight,
        LeftJustified,
        MiddelCenter,
        MiddleCenter,
        MiddleLeft,
        MiddleRight,
        Right,
        RightJustified,
        TopCenter,
        TopCentered,
        TopRight,
        VeryTop
    }

    public class ExcelCell
    {
        internal ExcelColor? foreColor;
        internal Alignment? alignment;

        public object Value { get; set; }
        public System.Drawing.Font Font { get; set; }
        public ExcelColor ForeColor { get { return foreColor ?? default(ExcelColor); } set { foreColor = value; } }
        public Alignment Alignment { get { return alignment ?? default(Alignment); } set { alignment = value; } }
        public string Format { get; set; }
    }

    public class ExcelDocument
    {
        private readonly SortedDictionary<long, ExcelCell> cells = new SortedDictionary<long, ExcelCell>();
        private readonly Dictionary<int, int> columnWidths = new Dictionary<int, int>();

        public string UserName { get; set; }
        public int CodePage { get; set; }

        public ExcelCell this[int row, int col]
        {
            get
            {
                long key = ((long)row << 32) | (uint)col;
                ExcelCell cell;
                if (!cells.TryGetValue(key, out cell))
                {
                    cell = new ExcelCell();
                    cells.Add(key, cell);
                }
                return cell;
            }
        }

        public void ColumnWidth(int col, int width)
        {
            columnWidths[col] = width;
        }

        public void WriteCell(int row, int col, object value)
        {
            this[row, col].Value = value;
        }

        public void Save(Stream stream)
        {
            var workbook = new HSSFWorkbook();
            workbook.CreateInformationProperties();
            if (UserName != null) workbook.SummaryInformation.Author = UserName;
            ISheet sheet = workbook.CreateSheet("Sheet1");

            foreach (var w in columnWidths)
            {
                // pixels to 1/256 of a character (about 7 pixels a character), at most 255 characters
                sheet.SetColumnWidth(w.Key, Math.Min(255 * 256, Math.Max(0, w.Value) * 256 / 7));
            }

            var fonts = new Dictionary<string, IFont>();
            var styles = new Dictionary<string, ICellStyle>();
            IDataFormat dataFormat = workbook.CreateDataFormat();

            foreach (var entry in cells)
            {
                int rowIndex = (int)(entry.Key >> 32);
                int colIndex = (int)(uint)entry.Key;
                ExcelCell c = entry.Value;
                IRow row = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
                ICell cell = row.CreateCell(colIndex);

                object v = c.Value;
                if (v is float f)
                    cell.SetCellValue(double.Parse(f.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
                else if (v is double || v is decimal || v is int || v is long || v is short || v is byte)
                    cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                else if (v != null)
                    cell.SetCellValue(v.ToString());

                ICellStyle style = GetStyle(workbook, dataFormat, fonts, styles, c);
                if (style != null) cell.CellStyle = style;
            }

            workbook.Write(stream, true);
            stream.Flush();
        }

        private static ICellStyle GetStyle(HSSFWorkbook workbook, IDataFormat dataFormat,
            Dictionary<string, IFont> fonts, Dictionary<string, ICellStyle> styles, ExcelCell c)
        {
            if (c.Font == null && c.foreColor == null && c.alignment == null && c.Format == null)
                return null;

            string fontKey = null;
            if (c.Font != null || c.foreColor != null)
            {
                fontKey = c.Font == null
                    ? "|" + c.foreColor
                    : string.Join("|", FontName(c.Font), c.Font.SizeInPoints.ToString(CultureInfo.InvariantCulture),
                        c.Font.Bold, c.Font.Italic, c.Font.Underline, c.Font.Strikeout, c.foreColor);
            }
            string styleKey = fontKey + "#" + c.alignment + "#" + c.Format;

            ICellStyle style;
            if (styles.TryGetValue(styleKey, out style)) return style;

            style = workbook.CreateCellStyle();
            if (fontKey != null)
            {
                IFont font;
                if (!fonts.TryGetValue(fontKey, out font))
                {
                    font = workbook.CreateFont();
                    if (c.Font != null)
                    {
                        font.FontName = FontName(c.Font);
                        font.FontHeightInPoints = c.Font.SizeInPoints;
                        font.IsBold = c.Font.Bold;
                        font.IsItalic = c.Font.Italic;
                        font.IsStrikeout = c.Font.Strikeout;
                        if (c.Font.Underline) font.Underline = FontUnderlineType.Single;
                    }
                    if (c.foreColor != null) font.Color = ColorIndex(c.foreColor.Value);
                    fonts.Add(fontKey, font);
                }
                style.SetFont(font);
            }
            if (c.alignment != null)
            {
                HorizontalAlignment h;
                VerticalAlignment v;
                Map(c.alignment.Value, out h, out v);
                style.Alignment = h;
                style.VerticalAlignment = v;
            }
            if (c.Format != null) style.DataFormat = dataFormat.GetFormat(c.Format);
            styles.Add(styleKey, style);
            return style;
        }

        // the family asked for (Mono reports the substituted one, e.g. DejaVu Sans for Verdana, in Name)
        private static string FontName(System.Drawing.Font font)
        {
            return string.IsNullOrEmpty(font.OriginalFontName) ? font.Name : font.OriginalFontName;
        }

        private static short ColorIndex(ExcelColor color)
        {
            switch (color)
            {
                case ExcelColor.Blue: return HSSFColor.Blue.Index;
                case ExcelColor.DarkBlue: return HSSFColor.DarkBlue.Index;
                case ExcelColor.DarkGreen: return HSSFColor.DarkGreen.Index;
                default: return HSSFColor.DarkRed.Index;
            }
        }

        private static void Map(Alignment a, out HorizontalAlignment h, out VerticalAlignment v)
        {
            h = HorizontalAlignment.General;
            v = VerticalAlignment.Bottom;
            switch (a)
            {
                case ExcelLibrary.Alignment.Center:
                case ExcelLibrary.Alignment.CenterAlign:
                case ExcelLibrary.Alignment.Centered:
                case ExcelLibrary.Alignment.HorizontalCenter:
                    h = HorizontalAlignment.Center; break;
                case ExcelLibrary.Alignment.CenterCenter:
                case ExcelLibrary.Alignment.MiddelCenter:
                case ExcelLibrary.Alignment.MiddleCenter:
                    h = HorizontalAlignment.Center; v = VerticalAlignment.Center; break;
                case ExcelLibrary.Alignment.CenterLeft:
                case ExcelLibrary.Alignment.MiddleLeft:
                    h = HorizontalAlignment.Left; v = VerticalAlignment.Center; break;
                case ExcelLibrary.Alignment.MiddleRight:
                    h = HorizontalAlignment.Right; v = VerticalAlignment.Center; break;
                case ExcelLibrary.Alignment.Right:
                case ExcelLibrary.Alignment.RightJustified:
                case ExcelLibrary.Alignment.HorizontalRight:
                    h = HorizontalAlignment.Right; break;
                case ExcelLibrary.Alignment.LeftJustified:
                    h = HorizontalAlignment.Left; break;
                case ExcelLibrary.Alignment.TopCenter:
                case ExcelLibrary.Alignment.TopCentered:
                    h = HorizontalAlignment.Center; v = VerticalAlignment.Top; break;
                case ExcelLibrary.Alignment.TopRight:
                    h = HorizontalAlignment.Right; v = VerticalAlignment.Top; break;
                case ExcelLibrary.Alignment.VeryTop:
                    v = VerticalAlignment.Top; break;
            }
        }
    }
}
