// Adapter: the iTextSharp 5.x members that the School code calls and that
// iTextSharp.LGPLv2.Core 3.8.1 (the 4.1.6 API, same namespaces) names differently or lacks.
//   BaseColor.BLACK                  -> BaseColor.Black
//   PageSize.LETTER                  -> PageSize.Letter
//   Image.GetInstance(System.Drawing.Image, ImageFormat)
//                                    -> the picture saved in that format, then Image.GetInstance(byte[])
//                                       (bytes: no SkiaSharp native library is needed at run time)
// C# 14 static extension members (LangVersion latest), so the call sites stay as written.
// Document: iTextSharp 5 closed the output stream when the document closed; this library leaves it
// open until the garbage collector finalizes it, and the forms write each report to a fixed file name.
namespace School
{
    /// <summary>The forms' <c>new Document(...)</c>: first lets the collector release the files of the
    /// documents closed before it, so that the same report can be written again.</summary>
    public class Document : iTextSharp.text.Document
    {
        public Document(iTextSharp.text.Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
            : base(pageSize, marginLeft, marginRight, marginTop, marginBottom)
        {
            System.GC.Collect();
            // Waits for the finalizers on another thread, and 2 s at most: a finalizer that needs this
            // (the UI) thread must not hold it up for good.
            var wait = new System.Threading.Thread(System.GC.WaitForPendingFinalizers) { IsBackground = true };
            wait.Start();
            wait.Join(2000);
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
