// Stand-in of iText 7's kernel (iText.Kernel.Pdf, iText.Kernel.Geom): the members LocalPdfGenerator calls, handing on to iTextSharp.LGPLv2.Core.
using System.IO;

namespace iText.Kernel.Pdf
{
    /// <summary>
    /// Target of the PDF bytes; the document is written to its stream when the layout document closes.
    /// </summary>
    public class PdfWriter
    {
        public PdfWriter(Stream stream)
        {
            Stream = stream;
        }

        internal Stream Stream { get; }
    }

    public class PdfDocument
    {
        public PdfDocument(PdfWriter writer)
        {
            Writer = writer;
        }

        internal PdfWriter Writer { get; }
    }
}

namespace iText.Kernel.Geom
{
    public class PageSize
    {
        public static readonly PageSize A4 = new PageSize(iTextSharp.text.PageSize.A4);

        private PageSize(iTextSharp.text.Rectangle rectangle)
        {
            Rectangle = rectangle;
        }

        internal iTextSharp.text.Rectangle Rectangle { get; }

        /// <summary>
        /// Landscape of the same size; the page itself is left as it is.
        /// </summary>
        public PageSize Rotate()
        {
            return new PageSize(Rectangle.Rotate());
        }
    }
}
