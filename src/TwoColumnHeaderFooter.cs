using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace School
{
    /// <summary>
    /// Page event that the PDF reports assign to PdfWriter.PageEvent. On every page it draws a
    /// two-column header above the top margin (the company name on the left, today's date on the
    /// right, a rule beneath) and the page number below the bottom margin.
    /// </summary>
    public class TwoColumnHeaderFooter : PdfPageEventHelper
    {
        public TwoColumnHeaderFooter()
        {
        }

        public override void OnEndPage(PdfWriter writer, iTextSharp.text.Document document)
        {
            iTextSharp.text.Font font = FontFactory.GetFont(FontFactory.HELVETICA, 8f);
            float width = document.Right - document.Left;

            PdfPTable header = new PdfPTable(2);
            header.TotalWidth = width;
            PdfPCell left = new PdfPCell(new Phrase(DbModule.companyName ?? "", font));
            left.Border = Rectangle.BOTTOM_BORDER;
            left.HorizontalAlignment = Element.ALIGN_LEFT;
            header.AddCell(left);
            PdfPCell right = new PdfPCell(new Phrase(DateTime.Now.ToString("dd/MM/yyyy"), font));
            right.Border = Rectangle.BOTTOM_BORDER;
            right.HorizontalAlignment = Element.ALIGN_RIGHT;
            header.AddCell(right);
            header.WriteSelectedRows(0, -1, document.Left, document.Top + 5f + header.TotalHeight, writer.DirectContent);

            PdfPTable footer = new PdfPTable(1);
            footer.TotalWidth = width;
            PdfPCell page = new PdfPCell(new Phrase("Page " + writer.PageNumber, font));
            page.Border = Rectangle.NO_BORDER;
            page.HorizontalAlignment = Element.ALIGN_CENTER;
            footer.AddCell(page);
            footer.WriteSelectedRows(0, -1, document.Left, document.Bottom - 5f, writer.DirectContent);
        }
    }
}
