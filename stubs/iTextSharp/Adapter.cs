// Adapter: the iTextSharp 5.x members that the School code calls and that
// iTextSharp.LGPLv2.Core 3.8.1 (the 4.1.6 API, same namespaces) names differently or lacks.
//   BaseColor.BLACK                  -> BaseColor.Black
//   PageSize.LETTER                  -> PageSize.Letter
//   Image.GetInstance(System.Drawing.Image, ImageFormat)
//                                    -> the picture saved in that format, then Image.GetInstance(byte[])
//                                       (bytes: no SkiaSharp native library is needed at run time)
// C# 14 static extension members (LangVersion latest), so the call sites stay as written.
// Document: iTextSharp 5 closed the output stream when the document closed; this library's writer
// closes only its own counting wrapper (OutputStreamCounter) and leaves the stream it was given open.
namespace School
{
    /// <summary>The forms' <c>new Document(...)</c>: closing it closes the file stream that its PDF writer
    /// was given, as iTextSharp 5 did, so that the same report can be written again.</summary>
    public class Document : iTextSharp.text.Document
    {
        const System.Reflection.BindingFlags Hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        public Document(iTextSharp.text.Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
            : base(pageSize, marginLeft, marginRight, marginTop, marginBottom)
        {
        }

        public override void Close()
        {
            base.Close();
            // Document._listeners holds the PdfDocument of PdfWriter.GetInstance, whose Writer's Os wraps the stream as Outc.
            foreach (var pdf in System.Linq.Enumerable.OfType<iTextSharp.text.pdf.PdfDocument>((System.Collections.IEnumerable)typeof(iTextSharp.text.Document).GetField("_listeners", Hidden).GetValue(this)))
            {
                var writer = (iTextSharp.text.pdf.PdfWriter)typeof(iTextSharp.text.pdf.PdfDocument).GetField("Writer", Hidden).GetValue(pdf);
                ((System.IO.Stream)typeof(iTextSharp.text.pdf.OutputStreamCounter).GetField("Outc", Hidden).GetValue(writer.Os)).Dispose();
            }
        }
    }

    public static class ITextSharpAdapter
    {
        extension(iTextSharp.text.BaseColor)
        {
            public static iTextSharp.text.BaseColor BLACK => iTextSharp.text.BaseColor.Black;
        }

        extension(iTextSharp.text.PageSize)
        {
            public static iTextSharp.text.Rectangle LETTER => iTextSharp.text.PageSize.Letter;
        }

        extension(iTextSharp.text.Image)
        {
            public static iTextSharp.text.Image GetInstance(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    image.Save(ms, format);
                    return iTextSharp.text.Image.GetInstance(ms.ToArray());
                }
            }
        }
    }
}
