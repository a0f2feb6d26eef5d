// Stand-in of iText 7's layout (iText.Layout, .Element, .Properties): the members LocalPdfGenerator calls, handing on to iTextSharp.LGPLv2.Core.
using System.Collections.Generic;
using System.Linq;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Element;

namespace iText.Layout
{
    /// <summary>
    /// Opens an iTextSharp document on the writer's stream; Close finishes the PDF and closes the stream.
    /// </summary>
    public class Document
    {
        private readonly iTextSharp.text.Document _document;

        public Document(PdfDocument pdfDoc, PageSize pageSize)
        {
            _document = new iTextSharp.text.Document(pageSize.Rectangle);
            iTextSharp.text.pdf.PdfWriter.GetInstance(_document, pdfDoc.Writer.Stream);
            _document.Open();
        }

        public Document Add(Table table)
        {
            _document.Add(table.ToPdfPTable());
            return this;
        }

        public void Close()
        {
            _document.Close();
        }
    }
}

namespace iText.Layout.Properties
{
    public class UnitValue
    {
        private UnitValue(float value)
        {
            Value = value;
        }

        public float Value { get; }

        /// <summary>
        /// Equal percentages that add up to 100.
        /// </summary>
        public static UnitValue[] CreatePercentArray(int size)
        {
            return Enumerable.Range(0, size).Select(i => new UnitValue(100f / size)).ToArray();
        }
    }
}

namespace iText.Layout.Element
{
    using iText.Layout.Properties;
    using iTextSharp.text;
    using iTextSharp.text.pdf;

    /// <summary>
    /// Collects header and body cells; the header row repeats on every page.
    /// </summary>
    public class Table
    {
        private readonly float[] _widths;
        private readonly List<string> _headerCells = new List<string>();
        private readonly List<string> _cells = new List<string>();
        /// <summary>
        /// Without UseAllAvailableWidth the table spans 80% of the page, which is the default width
        /// of iTextSharp's PdfPTable. iText 7 instead sizes such a table from its content.
        /// </summary>
        private float _widthPercentage = 80;

        public Table(UnitValue[] columnWidths)
        {
            _widths = columnWidths.Select(w => w.Value).ToArray();
        }

        public Table UseAllAvailableWidth()
        {
            _widthPercentage = 100;
            return this;
        }

        public Table AddHeaderCell(string content)
        {
            _headerCells.Add(content);
            return this;
        }

        public Table AddCell(string content)
        {
            _cells.Add(content);
            return this;
        }

        internal PdfPTable ToPdfPTable()
        {
            var table = new PdfPTable(_widths) { WidthPercentage = _widthPercentage };
            var headerFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 9);
            var cellFont = FontFactory.GetFont(FontFactory.HELVETICA, 9);
            // Header cells are drawn in bold on light gray, and all cells use 9-point Helvetica.
            // iText 7 gives header cells no look of their own.
            _headerCells.ForEach(c => table.AddCell(new PdfPCell(new Phrase(c, headerFont)) { BackgroundColor = BaseColor.LightGray }));
            table.CompleteRow();
            table.HeaderRows = (_headerCells.Count + _widths.Length - 1) / _widths.Length;
            _cells.ForEach(c => table.AddCell(new Phrase(c, cellFont)));
            table.CompleteRow();
            return table;
        }
    }
}
