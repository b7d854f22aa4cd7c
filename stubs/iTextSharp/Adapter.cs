// Adapter: the iTextSharp 5.x members that the School code calls and that
// iTextSharp.LGPLv2.Core 3.8.1 (the 4.1.6 API, same namespaces) names differently or lacks.
//   BaseColor.BLACK                  -> BaseColor.Black
//   PageSize.LETTER                  -> PageSize.Letter
//   Image.GetInstance(System.Drawing.Image, ImageFormat)
//                                    -> the picture saved in that format, then Image.GetInstance(byte[])
//                                       (bytes: no SkiaSharp native library is needed at run time)
// C# 14 static extension members (LangVersion latest), so the call sites stay as written.
namespace School
{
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
